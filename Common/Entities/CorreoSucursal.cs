/*
 * Pairs an email address with a description text.
 */
namespace Common.Entities
{
    public class CorreoSucursal
    {
        public string correo { get; set; }
        public string descripcion { get; set; }
    }
}
