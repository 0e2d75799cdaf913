namespace Common.Catalogs
{
    public class CatalogoChofer
    {
        public object chofer { get; set; }
        public object idEmpleado { get; set; }
    }
}
