/*
 * One phone number string belonging to a Persona by idPersona, with its MovimientoSucursal stamp.
 */
namespace Common.Entities
{
    public class Telefono
    {
        public long idPersona { get; set; }
        public long idTelefono { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string numero { get; set; }
    }
}
