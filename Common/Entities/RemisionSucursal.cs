namespace Common.Entities
{
    public class RemisionSucursal
    {
        public string filtro { get; set; }
        public Sucursal sucursalOrigen { get; set; }
    }
}
