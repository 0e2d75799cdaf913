/*
 * Flat row for a shipping mode: its int id, description and legend text.
 */
namespace Common.Catalogs
{
    public class CatalogoModoEnvio
    {
        public string descripcion { get; set; }
        public int idModoEnvio { get; set; }
        public string leyendaModoEnvio { get; set; }
    }
}
