/*
 * Flattened summary row for a traspaso: sucursal names as text, dates, product count, pages and
 * total. Only the origin has an id here; the destination is known only by name.
 */
using System;

namespace Common.Entities
{
    public class TraspasoSucursal
    {
        public int consecutivo { get; set; }
        public DateTime fecha { get; set; }
        public DateTime fechaEntrega { get; set; }
        public string filtro { get; set; }
        public long idSucursalOrigen { get; set; }
        public long idTraspaso { get; set; }
        public int paginas { get; set; }
        public int productos { get; set; }
        public string sucursalDestino { get; set; }
        public string sucursalOrigen { get; set; }
        public double total { get; set; }
    }
}
