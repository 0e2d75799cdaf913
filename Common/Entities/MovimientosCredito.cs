using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class MovimientosCredito
    {
        public string comentarios { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaOrigen { get; set; }
        public object fechaProcesoStr { get; set; }
        public object filtro { get; set; }
        public int folio { get; set; }
        public int idFormaPago { get; set; }
        public object idMovimientoCredito { get; set; }
        public long idRemision { get; set; }
        public object idSaldoFavor { get; set; }
        public double monto { get; set; }
        public int montoFinal { get; set; }
        public double montoInicial { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public OrigenMovimientoFinanciero origen { get; set; }
        public object procesado { get; set; }
        public string referencia { get; set; }
        public bool seleccionado { get; set; }
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalProceso { get; set; }
        public object sucursalProcesoStr { get; set; }
        public object sucursalStr { get; set; }
        public object tieneAjustes { get; set; }
        public TipoMovimientoFinanciero tipo { get; set; }
        public string usuarioCreacion { get; set; }
        public object valorRegistro { get; set; }
    }
}
