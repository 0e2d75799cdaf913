/*
 * Holds a codigoConcepto with its descripcionConcepto, a double monto and a
 * TipoMovimientoFinanciero modo, with no logic.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class MovimientoNomina
    {
        public string codigoConcepto { get; set; }
        public string descripcionConcepto { get; set; }
        public TipoMovimientoFinanciero modo { get; set; }
        public double monto { get; set; }
    }
}
