/*
 * A movement catalog entry: integer id and description.
 */
namespace Common.Objetos
{
    public class CatalogoMovimientos
    {
        public string descripcion { get; set; }
        public int idCatalogoMovimiento { get; set; }
    }
}
