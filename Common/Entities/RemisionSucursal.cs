/*
 * Flattened, display-ready view of a remision moving between sucursales: origin and destination
 * appear both as ids and as name strings, with client, address and status already rendered as
 * text. filtro is one more string field that nothing here computes.
 */
using System;

namespace Common.Entities
{
    public class RemisionSucursal
    {
        public string cliente { get; set; }
        public int consecutivo { get; set; }
        public string direccion { get; set; }
        public string estatusStr { get; set; }
        public DateTime fecha { get; set; }
        public string filtro { get; set; }
        public long idRemision { get; set; }
        public long idSucursalDestino { get; set; }
        public long idSucursalOrigen { get; set; }
        public string sucursalDestino { get; set; }
        public string sucursalOrigen { get; set; }
    }
}
