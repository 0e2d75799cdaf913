using Common.Catalogs;

namespace Common.Entities
{
    public class ConfiguracionEquipo
    {
        public CatalogoTipoEquipo tipoEquipo { get; set; }
    }
}
