/*
 * Holds one movement with monto, montoInicial and montoFinal, a folio, an idFormaPago and links by
 * long id to a remision and a saldo a favor record. It keeps Sucursal objects beside their string
 * forms, a TipoMovimientoFinanciero tipo, an origen, and an embedded MovimientoSucursal.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class MovimientosCredito
    {
        public string comentarios { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaOrigen { get; set; }
        /// <summary>
        /// fechaProcesoStr is a separate string, and no conversion ties it to fechaCreacion or
        /// fechaOrigen.
        /// </summary>
        public string fechaProcesoStr { get; set; }
        public string filtro { get; set; }
        public int folio { get; set; }
        public int idFormaPago { get; set; }
        public long idMovimientoCredito { get; set; }
        public long idRemision { get; set; }
        public long idSaldoFavor { get; set; }
        public double monto { get; set; }
        public double montoFinal { get; set; }
        public double montoInicial { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public OrigenMovimientoFinanciero origen { get; set; }
        public bool procesado { get; set; }
        public string referencia { get; set; }
        /// <summary>
        /// seleccionado, procesado and tieneAjustes are plain bools that default to false; nothing
        /// in this class sets them.
        /// </summary>
        public bool seleccionado { get; set; }
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalProceso { get; set; }
        /// <summary>
        /// sucursalProcesoStr and sucursalStr are separate strings, so assigning sucursal or
        /// sucursalProceso does not update them.
        /// </summary>
        public string sucursalProcesoStr { get; set; }
        public string sucursalStr { get; set; }
        public bool tieneAjustes { get; set; }
        public TipoMovimientoFinanciero tipo { get; set; }
        public string usuarioCreacion { get; set; }
        public string valorRegistro { get; set; }
    }
}
