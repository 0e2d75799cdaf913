namespace Common.Entities
{
    public class Telefono
    {
        public long idTelefono { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
