/*
 * Flat row pairing an equipment type's int id with its description.
 */
namespace Common.Catalogs
{
    public class CatalogoTipoEquipo
    {
        public int idTipo { get; set; }
        public string descripcion { get; set; }
    }
}
