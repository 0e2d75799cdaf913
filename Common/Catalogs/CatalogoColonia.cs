using Common.ValueObjects;

namespace Common.Catalogs
{
    public class CatalogoColonia
    {
        public object descripcion { get; set; }
        public EstatusEntidad estatus { get; set; }
        public object idColonia { get; set; }
    }
}
