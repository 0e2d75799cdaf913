/*
 * Flat row for a municipio with its status. It holds the state twice: as text in estado and as a
 * long id in idEstado.
 */
using Common.ValueObjects;

namespace Common.Catalogs
{
    public class CatalogoMunicipio
    {
        public string descripcion { get; set; }
        public string estado { get; set; }
        public EstatusEntidad estatus { get; set; }
        public long idEstado { get; set; }
        public int idMunicipio { get; set; }
    }
}
