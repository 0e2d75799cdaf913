/*
 * Plain pair of a bool pagado flag and the sucursalPago string.
 */
namespace Common.Objetos
{
    public class InformacionPagoDTO
    {
        public bool pagado { get; set; }
        public string sucursalPago { get; set; }
    }
}
