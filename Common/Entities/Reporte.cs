/*
 * Carries report options: the sucursal and ubicacion to report on, plus two boolean display flags.
 */
namespace Common.Entities
{
    public class Reporte
    {
        public bool mostrarProductosReferenciados { get; set; }
        public bool muestraExistencia { get; set; }
        public Sucursal sucursal { get; set; }
        public Ubicacion ubicacion { get; set; }
    }
}
