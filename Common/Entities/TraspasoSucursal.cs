namespace Common.Entities
{
    public class TraspasoSucursal
    {
        public string filtro { get; set; }
        public Sucursal sucursalOrigen { get; set; }
    }
}
