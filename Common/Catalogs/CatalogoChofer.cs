using Common.Entities;

namespace Common.Catalogs
{
    public class CatalogoChofer
    {
        public Empleado chofer { get; set; }
        public long idEmpleado { get; set; }
    }
}
