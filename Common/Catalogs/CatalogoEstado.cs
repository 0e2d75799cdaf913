/*
 * Flat row pairing a state's int id with its description.
 */
namespace Common.Catalogs
{
    public class CatalogoEstado
    {
        public string descripcion { get; set; }
        public int idEstado { get; set; }
    }
}
