/*
 * Return record tied to a source element through elemento, idElemento, consecutivoElemento, folio
 * and fechaElemento. It holds the ProductoDevolucion lines, amount, sales and financial status,
 * and cancellation data.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Devolucion
    {
        public string atiende { get; set; }
        public int consecutivo { get; set; }
        public int consecutivoElemento { get; set; }
        public ElementoDevolucion elemento { get; set; }
        public EstatusVentas estatus { get; set; }
        public EstatusMovimientoFinanciero estatusFinanciero { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaElemento { get; set; }
        public int folio { get; set; }
        public long idDevolucion { get; set; }
        public long idElemento { get; set; }
        public int identificador { get; set; }
        public double monto { get; set; }
        public string motivo { get; set; }
        public string motivoCancelacion { get; set; }
        public int numeroImpresion { get; set; }
        /// <summary>
        /// productosDevolucion is typed IList, so an array can be assigned. Calling Add on an array
        /// throws NotSupportedException.
        /// </summary>
        public IList<ProductoDevolucion> productosDevolucion { get; set; }
        /// <summary>
        /// sucursal and sucursalOrigen are separate Sucursal references and may differ.
        /// </summary>
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public string usuarioCancelacion { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
