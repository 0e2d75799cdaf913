namespace Common.Entities
{
    public class RemisionSucursal
    {
        public object filtro { get; set; }
        public object sucursalOrigen { get; set; }
    }
}
