/*
 * Delivery trip details for display: client, address text, cross streets and references, plus the
 * Domicilio, Envio and origin and destination sucursales. Flags mark read-only mode, whether it
 * comes from an Envio and whether it is a faltante.
 */
using Common.Entities;

namespace Common.Objetos
{
    public class DatosViajeDTO
    {
        public string cliente { get; set; }
        public string direccion { get; set; }
        public Domicilio domicilio { get; set; }
        public string entrecalles { get; set; }
        public Envio envio { get; set; }
        public bool esFaltante { get; set; }
        public string leyendaModoEnvio { get; set; }
        public string referencias { get; set; }
        public bool soloLectura { get; set; }
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalDestino { get; set; }
        public string tipoRemision { get; set; }
        public bool vieneDeEnvio { get; set; }
    }
}
