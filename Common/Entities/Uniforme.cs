/*
 * Data holder for a uniform item tied to a product: quantity, cost, existence, status and audit
 * stamps.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Uniforme
    {
        public double cantidad { get; set; }
        public string codigo { get; set; }
        /// <summary>
        /// Read-only and recomputed on every read: the numeric value of
        /// CodigoModelo.MOVIMIENTOSUNIFORMES rendered as decimal text; it has no setter, so it
        /// cannot be assigned.
        /// </summary>
        public string CODIGO_MODELO => ((int)CodigoModelo.MOVIMIENTOSUNIFORMES).ToString();
        public string codigoProducto { get; set; }
        public double costo { get; set; }
        public string descripcion { get; set; }
        public EstatusEntidad estatus { get; set; }
        public double existencia { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idProducto { get; set; }
        public long idUniforme { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
