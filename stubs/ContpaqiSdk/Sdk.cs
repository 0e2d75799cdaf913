// Stand-in for the CONTPAQi Comercial SDK, a Windows accounting program that can't run here.
// It keeps what it is given in plain text files: each company is a folder under
// <executables folder>/Empresas holding its concepts, products, clients and documents, and the
// formats of a document are written to <company>/XML_SDK/<serie><folio>.xml|.pdf, where the
// invoicing screens pick them up. Every call answers "" on success or the error's text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ContpaqiSdk
{
    public class EmpresaSdk
    {
        public int idEmpresa { get; set; }
        public string nombre { get; set; }
        public string ruta { get; set; }
    }

    public class MovimientoSdk
    {
        public string codigoProducto { get; set; }
        public double cantidad { get; set; }
        public double precio { get; set; }
    }

    public static class Sdk
    {
        private static readonly object candado = new object();
        private static string rutaEjecutables;
        private static string rutaEmpresa;

        public static bool iniciado => rutaEjecutables != null;

        public static string Inicializar(string ejecutables, string usuario, string clave)
        {
            lock (candado)
            {
                if (string.IsNullOrWhiteSpace(ejecutables) || !Directory.Exists(ejecutables))
                    return $"No existe el directorio de los ejecutables: {ejecutables}";
                if (string.IsNullOrWhiteSpace(usuario))
                    return "Usuario o contraseña no válidos.";
                rutaEjecutables = ejecutables;
                Directory.CreateDirectory(Path.Combine(rutaEjecutables, "Empresas"));
                return "";
            }
        }

        public static void Terminar()
        {
            lock (candado) { rutaEmpresa = null; rutaEjecutables = null; }
        }

        public static List<EmpresaSdk> Empresas()
        {
            lock (candado)
            {
                if (!iniciado) return new List<EmpresaSdk>();
                return Directory.GetDirectories(Path.Combine(rutaEjecutables, "Empresas")).OrderBy(d => d, StringComparer.Ordinal)
                    .Select((d, i) => new EmpresaSdk { idEmpresa = i + 1, nombre = Path.GetFileName(d), ruta = d }).ToList();
            }
        }

        public static string AgregarEmpresa(string nombre)
        {
            lock (candado)
            {
                if (!iniciado) return "El SDK no está inicializado.";
                Directory.CreateDirectory(Path.Combine(rutaEjecutables, "Empresas", nombre));
                return "";
            }
        }

        public static string AbrirEmpresa(string ruta)
        {
            lock (candado)
            {
                if (!iniciado) return "El SDK no está inicializado.";
                if (string.IsNullOrWhiteSpace(ruta) || !Directory.Exists(ruta)) return $"No existe la empresa: {ruta}";
                rutaEmpresa = ruta;
                return "";
            }
        }

        public static void CerrarEmpresa()
        {
            lock (candado) rutaEmpresa = null;
        }

        public static void DesbloquearDocumento() { }

        // One record a line, fields separated by '|'.
        private static List<string[]> leer(string archivo)
        {
            string ruta = Path.Combine(rutaEmpresa, archivo);
            return File.Exists(ruta) ? File.ReadAllLines(ruta).Where(l => l.Length > 0).Select(l => l.Split('|')).ToList() : new List<string[]>();
        }

        private static void escribir(string archivo, List<string[]> registros)
        {
            File.WriteAllLines(Path.Combine(rutaEmpresa, archivo), registros.Select(r => string.Join("|", r.Select(c => (c ?? "").Replace('|', ' ')))));
        }

        // Adds the record, or replaces the one with the same key (first field).
        private static string guardar(string archivo, params string[] registro)
        {
            lock (candado)
            {
                if (rutaEmpresa == null) return "No hay una empresa abierta.";
                if (string.IsNullOrWhiteSpace(registro[0])) return "El código es obligatorio.";
                List<string[]> registros = leer(archivo).Where(r => r[0] != registro[0]).ToList();
                registros.Add(registro);
                escribir(archivo, registros);
                return "";
            }
        }

        public static string AgregarConcepto(string codigo, string nombre) => guardar("conceptos.txt", codigo, nombre);

        public static string GuardarProducto(string codigo, string nombre, string unidad, double precio) =>
            guardar("productos.txt", codigo, nombre, unidad, precio.ToString(CultureInfo.InvariantCulture));

        public static string GuardarCliente(string codigo, string razonSocial, string rfc, string codigoPostal, string regimen, string correo) =>
            guardar("clientes.txt", codigo, razonSocial, rfc, codigoPostal, regimen, correo);

        /// <summary>Concepts of the open company as (code, name).</summary>
        public static List<KeyValuePair<string, string>> Conceptos()
        {
            lock (candado)
                return rutaEmpresa == null ? new List<KeyValuePair<string, string>>()
                    : leer("conceptos.txt").Select(r => new KeyValuePair<string, string>(r[0], r[1])).ToList();
        }

        /// <summary>The product's name, or "" when the open company has no such product.</summary>
        public static string BuscarProducto(string codigo)
        {
            lock (candado)
                return rutaEmpresa == null ? "" : leer("productos.txt").Where(r => r[0] == codigo).Select(r => r[1]).FirstOrDefault() ?? "";
        }

        /// <summary>Creates a document of the concept for the client; it takes the next folio of its serie.</summary>
        public static string CrearDocumento(string codigoConcepto, string serie, string codigoCliente, IEnumerable<MovimientoSdk> movimientos, out int folio)
        {
            lock (candado)
            {
                folio = 0;
                if (rutaEmpresa == null) return "No hay una empresa abierta.";
                if (!leer("conceptos.txt").Any(r => r[0] == codigoConcepto)) return $"No existe el concepto {codigoConcepto}.";
                if (!leer("clientes.txt").Any(r => r[0] == codigoCliente)) return $"No existe el cliente {codigoCliente}.";
                List<string[]> productos = leer("productos.txt");
                List<MovimientoSdk> lista = movimientos.ToList();
                if (lista.Count == 0) return "El documento no tiene movimientos.";
                string faltante = lista.Select(m => m.codigoProducto).FirstOrDefault(c => !productos.Any(p => p[0] == c));
                if (faltante != null) return $"No existe el producto {faltante}.";
                List<string[]> documentos = leer("documentos.txt");
                folio = documentos.Where(d => d[0] == serie).Select(d => int.Parse(d[1])).DefaultIfEmpty(0).Max() + 1;
                double total = lista.Sum(m => m.cantidad * m.precio);
                documentos.Add(new[] { serie, folio.ToString(), codigoConcepto, codigoCliente, total.ToString("0.00", CultureInfo.InvariantCulture), "0",
                    DateTime.Now.ToString("s"), string.Join(";", lista.Select(m => $"{m.codigoProducto},{m.cantidad.ToString(CultureInfo.InvariantCulture)},{m.precio.ToString(CultureInfo.InvariantCulture)}")) });
                escribir("documentos.txt", documentos);
                return "";
            }
        }

        private static string[] documento(List<string[]> documentos, string serie, int folio) =>
            documentos.FirstOrDefault(d => d[0] == serie && d[1] == folio.ToString());

        /// <summary>
        /// The password is ignored and no stamping provider is called: the record's sixth field is
        /// just set to "1", while the real CONTPAQi stamping needs the password of the company's
        /// seal certificate and an answer from its provider.
        /// </summary>
        public static string Timbrar(string serie, int folio, string contrasena)
        {
            lock (candado)
            {
                if (rutaEmpresa == null) return "No hay una empresa abierta.";
                List<string[]> documentos = leer("documentos.txt");
                string[] registro = documento(documentos, serie, folio);
                if (registro == null) return $"No existe el documento {serie}{folio}.";
                registro[5] = "1";
                escribir("documentos.txt", documentos);
                return "";
            }
        }

        public static bool Timbrado(string serie, int folio)
        {
            lock (candado)
                return rutaEmpresa != null && documento(leer("documentos.txt"), serie, folio)?[5] == "1";
        }

        /// <summary>Writes the XML and PDF of a stamped document to the company's XML_SDK folder.</summary>
        public static string GenerarFormatos(string serie, int folio)
        {
            lock (candado)
            {
                if (rutaEmpresa == null) return "No hay una empresa abierta.";
                string[] registro = documento(leer("documentos.txt"), serie, folio);
                if (registro == null) return $"No existe el documento {serie}{folio}.";
                if (registro[5] != "1") return $"El documento {serie}{folio} no está timbrado.";
                string[] cliente = leer("clientes.txt").FirstOrDefault(c => c[0] == registro[3]) ?? new[] { registro[3], "", "" };
                // Both formats are a bare summary of the record rather than the company's own
                // format templates, and this XML carries no seal or fiscal stamp, unlike the CFDI
                // that CONTPAQi writes.
                string carpeta = Directory.CreateDirectory(Path.Combine(rutaEmpresa, "XML_SDK")).FullName;
                string texto = $"Documento {serie}{folio} del {registro[6]}, concepto {registro[2]}, cliente {cliente[1]} ({cliente[2]}), total {registro[4]}";
                File.WriteAllText(Path.Combine(carpeta, serie + folio + ".xml"),
                    $"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Comprobante Serie=\"{serie}\" Folio=\"{folio}\" Fecha=\"{registro[6]}\" Total=\"{registro[4]}\" Receptor=\"{cliente[2]}\" Conceptos=\"{registro[7]}\"/>\n");
                File.WriteAllBytes(Path.Combine(carpeta, serie + folio + ".pdf"), pdf(texto));
                return "";
            }
        }

        // A one-page PDF showing the text.
        private static byte[] pdf(string texto)
        {
            string contenido = $"BT /F1 10 Tf 40 800 Td ({texto.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")}) Tj ET";
            string[] objetos =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {Encoding.ASCII.GetByteCount(contenido)} >>\nstream\n{contenido}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            StringBuilder sb = new StringBuilder("%PDF-1.4\n");
            List<int> posiciones = new List<int>();
            for (int i = 0; i < objetos.Length; i++)
            {
                posiciones.Add(Encoding.ASCII.GetByteCount(sb.ToString()));
                sb.Append($"{i + 1} 0 obj\n{objetos[i]}\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(sb.ToString());
            sb.Append($"xref\n0 {objetos.Length + 1}\n0000000000 65535 f \n");
            foreach (int p in posiciones) sb.Append($"{p:D10} 00000 n \n");
            sb.Append($"trailer\n<< /Size {objetos.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
