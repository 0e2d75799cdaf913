/*
 * Loads the SAT catalogues and fiscal place data used by the CFDI screens, and writes colonias.
 * The eight DataTable catalogues all go through catalogo, which builds its select from a table
 * name and a key column name. It can also prepend a placeholder row whose key differs per
 * catalogue; units and colonias do the same on typed lists. Each call opens its own connection, so
 * the methods can be called in any order.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.FacturacionCommon;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// SAT catalogues of the CFDI screens, the issuer of each branch and the fiscal colonias.
    /// The combo catalogues come back as tables whose columns are the DisplayMember ("descripcion")
    /// and the ValueMember the screens bind; with seleccione the first row is the placeholder the
    /// screens treat as "nothing chosen".
    /// </summary>
    public class CatalogosFacturacionModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// Each wrapper passes the placeholder key that suits its catalogue's column. For example,
        /// '00' here, '---' for currency and CFDI use, and '0' for voucher type.
        /// </summary>
        public DataTable catalogoFormaPago(bool seleccione = false) => catalogo("cfdiformapago", "formaPago", seleccione, "00");

        public DataTable catalogoMetodoPago(bool seleccione = false) => catalogo("cfdimetodopago", "metodoPago", seleccione, "00");

        public DataTable catalogoMoneda(bool seleccione = false) => catalogo("cfdimoneda", "moneda", seleccione, "---");

        public DataTable catalogoRegimenFiscal(bool seleccione = false) => catalogo("cfdiregimenfiscal", "regimenFiscal", seleccione, "00");

        public DataTable catalogoUsoCfdi(bool seleccione = false) => catalogo("cfdiusocfdi", "usoCfdi", seleccione, "---");

        public DataTable catalogoTipoComprobante(bool seleccione = false) => catalogo("cfditipocomprobante", "tipoDeComprobante", seleccione, "0");

        public DataTable catalogoExportacion(bool seleccione = false) => catalogo("cfdiexportacion", "claveExportacion", seleccione, "00");

        public DataTable catalogoMotivoCancelacion(bool seleccione = false) => catalogo("cfdimotivocancelacion", "claveMotivo", seleccione, "00");

        private DataTable catalogo(string tabla, string clave, bool seleccione, string claveSeleccione)
        {
            DataTable resultado = new DataTable(tabla);
            using (IDbConnection conexion = Conexion.abrir())
                resultado.Load(conexion.ExecuteReader($"select {clave} as \"{clave}\", descripcion from {tabla} order by {clave}"));
            if (seleccione)
            {
                // NewRow takes the loaded schema, so fila[clave] must match the quoted alias
                // exactly.
                DataRow fila = resultado.NewRow();
                fila[clave] = claveSeleccione;
                fila["descripcion"] = "SELECCIONE...";
                // InsertAt 0 puts the placeholder ahead of the ordered rows. The placeholder
                // exists only in the returned table, never in the database.
                resultado.Rows.InsertAt(fila, 0);
            }
            return resultado;
        }

        public IEnumerable<CfdiUnidad> catalogoUnidad(bool seleccione = false)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // Only units with estatus 1 are listed. The placeholder uses idUnidad 0.
                List<CfdiUnidad> unidades = conexion.Query<CfdiUnidad>("select * from cfdiunidad where estatus = 1 order by unidad").ToList();
                if (seleccione)
                    unidades.Insert(0, new CfdiUnidad { idUnidad = 0, unidad = "SELECCIONE..." });
                return unidades;
            }
        }

        public IEnumerable<CfdiCodigoPostal> catalogoColoniasCodigoPostal(bool seleccione, string codigoPostal)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // Colonias are matched on the exact postal-code text. The placeholder keeps that
                // code, so the screen still has it while nothing is chosen.
                List<CfdiCodigoPostal> colonias = conexion.Query<CfdiCodigoPostal>(
                    "select * from cfdicodigopostal where codigopostal = @codigoPostal and estatus = 1 order by descripcion", new { codigoPostal }).ToList();
                if (seleccione)
                    colonias.Insert(0, new CfdiCodigoPostal { idCodigoPostal = 0, codigoPostal = codigoPostal, descripcion = "SELECCIONE..." });
                return colonias;
            }
        }

        public CfdiCodigoPostal codigoPostalPorId(long idCodigoPostal)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.QueryFirstOrDefault<CfdiCodigoPostal>("select * from cfdicodigopostal where idcodigopostal = @idCodigoPostal", new { idCodigoPostal });
        }

        public long guardarColoniaContpaqi(CfdiCodigoPostal colonia)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // A null claveColonia is stored as an empty string. The generated id is written
                // back onto the passed object as well as returned.
                colonia.idCodigoPostal = conexion.ExecuteScalar<long>(
                    "insert into cfdicodigopostal (codigopostal, descripcion, clavecolonia, estatus) values (@codigoPostal, @descripcion, coalesce(@claveColonia, ''), @estatus) returning idcodigopostal", colonia);
                return colonia.idCodigoPostal;
            }
        }

        /// <summary>Stores a colonia copied from the other branch under its own id.</summary>
        public void guardaMigradoDescargado(CfdiCodigoPostal colonia, TipoMovimiento tipoMovimiento)
        {
            // Here the id is supplied rather than generated. An existing id is overwritten field
            // by field instead of raising a key error.
            using (IDbConnection conexion = Conexion.abrir())
                conexion.Execute(@"insert into cfdicodigopostal (idcodigopostal, codigopostal, descripcion, clavecolonia, estatus)
                    values (@idCodigoPostal, @codigoPostal, @descripcion, coalesce(@claveColonia, ''), @estatus)
                    on conflict (idcodigopostal) do update set codigopostal = excluded.codigopostal, descripcion = excluded.descripcion,
                    clavecolonia = excluded.clavecolonia, estatus = excluded.estatus", colonia);
        }

        public CfdiEmisor emisorCfdi(long idSucursal)
        {
            // When a branch has several issuers, the one with the lowest idemisor is returned;
            // when it has none, the result is null.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.QueryFirstOrDefault<CfdiEmisor>("select * from cfdiemisor where idsucursal = @idSucursal order by idemisor limit 1", new { idSucursal });
        }
    }
}
