using Common.Entities;

namespace Common.Catalogs
{
    public class CatalogoMunicipio
    {
        public string descripcion { get; set; }
        public Estado estado { get; set; }
        public bool estatus { get; set; }
        public long idEstado { get; set; }
        public int idMunicipio { get; set; }
    }
}
