using Common.Catalogs;

namespace Common.Entities
{
    // Tipo de equipo (caja, mostrador, envío…) configurado para esta máquina.
    public class ConfiguracionEquipo
    {
        public long idConfiguracionEquipo { get; set; }
        public string nombreEquipo { get; set; }
        public CatalogoTipoEquipo tipoEquipo { get; set; }
    }
}
