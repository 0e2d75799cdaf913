/*
 * Describes a sucursal by id, abbreviation and description, with its Estado, its
 * ConfiguracionSucursal and a separate idCatalogoGenerico.
 */
namespace Common.Entities
{
    public class Sucursal
    {
        public string abreviatura { get; set; }
        public ConfiguracionSucursal configuracion { get; set; }
        public string descripcion { get; set; }
        public Estado estado { get; set; }
        public long idCatalogoGenerico { get; set; }
        public long idSucursal { get; set; }
    }
}
