/*
 * Flat row holding a colonia's id, description and EstatusEntidad status.
 */
using Common.ValueObjects;

namespace Common.Catalogs
{
    public class CatalogoColonia
    {
        public string descripcion { get; set; }
        public EstatusEntidad estatus { get; set; }
        public long idColonia { get; set; }
    }
}
