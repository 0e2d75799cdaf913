/*
 * A storage location with its key, id, display text in textMostrar and a MovimientoSucursal stamp.
 */
namespace Common.Entities
{
    public class Ubicacion
    {
        public string claveUbicacion { get; set; }
        public long idUbicacion { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string textMostrar { get; set; }
    }
}
