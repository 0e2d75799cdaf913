// Stand-in for the record the invoicing service keeps of what it generates: like the service, it
// stores each document in the program's database (documento, with its elementofactura rows), so the
// invoice list shows it and the screens can store a message on its id; its folios, those the program
// took when it saved a document too, are the service's numbering. Without a connection string (or a
// database that answers) it stores nothing, the document keeps the id it came with and no folio counts.
using System.Globalization;
using System.Text.Json.Nodes;
using Npgsql;

namespace Servidor;

public class Documentos(string? conexion)
{
    // Column (the document's JSON name, lower-cased by PostgreSQL) and kind: i int, l bigint, f float8, b boolean, t timestamp, s text.
    static readonly (string nombre, char tipo)[] columnas =
    [
        ("elemento", 'i'), ("idElemento", 'l'), ("consecutivoElemento", 'i'), ("fechaElemento", 't'), ("idSucursal", 'l'), ("sucursalElemento", 'l'),
        ("idEmpresaContpaq", 'i'), ("codigoConcepto", 's'), ("serie", 's'), ("folio", 'i'), ("moneda", 'i'), ("tipoCambio", 'i'), ("metodoPago", 's'),
        ("formaPago", 's'), ("regimenFiscal", 's'), ("usoCfdi", 's'), ("parcialidades", 'i'), ("observaciones", 's'), ("monto", 'f'),
        ("razonSocialGenerica", 's'), ("correoGenerico", 's'), ("seccionada", 'b'), ("seccionadaLibre", 'b'), ("idSeccionFactura", 'l'),
        ("numeroSeccion", 'i'), ("timbrado", 'b'), ("documentosGenerados", 'b'), ("elementoPagado", 'b'), ("elementoCancelado", 'b'),
        ("rutaDocumentos", 's'), ("mensaje", 's'), ("usuarioCreacion", 's'), ("usuarioModificacion", 's'), ("usuarioTimbrado", 's'),
    ];

    static object Valor(JsonNode? n, char tipo)
    {
        string texto = n?.ToString() ?? "";
        if (n is null && tipo is 't' or 's') return DBNull.Value;
        decimal.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal numero);
        return tipo switch
        {
            'i' => (int)numero,
            'l' => (long)numero,
            'f' => (double)numero,
            'b' => texto == "true",
            't' => DateTime.TryParse(texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out var fecha) ? DateTime.SpecifyKind(fecha, DateTimeKind.Unspecified) : DBNull.Value,
            _ => texto,
        };
    }

    // Stores the document (a new one, or the one its id names) and writes its id into it.
    public void Guardar(JsonObject documento)
    {
        if (string.IsNullOrEmpty(conexion)) return;
        try
        {
            using var db = new NpgsqlConnection(conexion);
            db.Open();
            using var orden = db.CreateCommand();
            foreach (var (nombre, tipo) in columnas)
                orden.Parameters.AddWithValue(nombre, Valor(documento[nombre], tipo));
            orden.Parameters.AddWithValue("idDatosFiscales", Valor(documento["datosFiscales"]?["idDatosFiscales"] ?? 0, 'l'));
            orden.Parameters.AddWithValue("id", Valor(documento["idDocumentoContpaqi"] ?? 0, 'l'));
            string lista = string.Join(", ", columnas.Select(c => c.nombre)) + ", iddatosfiscales";
            string valores = string.Join(", ", columnas.Select(c => "@" + c.nombre)) + ", @idDatosFiscales";
            orden.CommandText = $"update documento set ({lista}, fechamodificacion) = ({valores}, now()) where iddocumentocontpaqi = @id returning iddocumentocontpaqi";
            object? id = orden.ExecuteScalar();
            if (id == null)
            {
                orden.CommandText = $"insert into documento ({lista}) values ({valores}) returning iddocumentocontpaqi";
                id = orden.ExecuteScalar();
            }
            documento["idDocumentoContpaqi"] = (long)id!;
            if (documento["elementos"] is JsonArray elementos)
            {
                using var borrar = new NpgsqlCommand("delete from elementofactura where iddocumentocontpaqi = @id", db);
                borrar.Parameters.AddWithValue("id", (long)id!);
                borrar.ExecuteNonQuery();
                foreach (var elemento in elementos.OfType<JsonObject>())
                {
                    using var agregar = new NpgsqlCommand(@"insert into elementofactura (iddocumentocontpaqi, idelemento, tipoelemento, esprincipal, fechaelemento)
                        values (@id, @idElemento, @tipoElemento, @esPrincipal, @fechaElemento)", db);
                    agregar.Parameters.AddWithValue("id", (long)id!);
                    agregar.Parameters.AddWithValue("idElemento", Valor(elemento["idElemento"], 'l'));
                    agregar.Parameters.AddWithValue("tipoElemento", Valor(elemento["tipoElemento"], 'i'));
                    agregar.Parameters.AddWithValue("esPrincipal", Valor(elemento["esPrincipal"], 'i'));
                    agregar.Parameters.AddWithValue("fechaElemento", Valor(elemento["fechaElemento"], 't'));
                    agregar.ExecuteNonQuery();
                }
            }
        }
        catch (Exception ex) when (ex is NpgsqlException or InvalidOperationException)
        {
            Console.Error.WriteLine($"No se guardó el documento {documento["serie"]}{documento["folio"]}: {ex.Message}");
        }
    }

    // The highest folio of the serie among the stored documents, stamped or only saved; 0 when none.
    public int UltimoFolio(string serie)
    {
        if (string.IsNullOrEmpty(conexion)) return 0;
        try
        {
            using var db = new NpgsqlConnection(conexion);
            db.Open();
            using var orden = new NpgsqlCommand("select coalesce(max(folio), 0) from documento where serie = @serie", db);
            orden.Parameters.AddWithValue("serie", serie);
            return (int)orden.ExecuteScalar()!;
        }
        catch (Exception ex) when (ex is NpgsqlException or InvalidOperationException)
        {
            return 0;
        }
    }
}
