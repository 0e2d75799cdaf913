namespace Common.Entities
{
    public class TraspasoSucursal
    {
        public object filtro { get; set; }
        public object sucursalOrigen { get; set; }
    }
}
