/*
 * Flat row for a truck: its internal code, per-trip cost and id.
 */
namespace Common.Catalogs
{
    public class CatalogoCamion
    {
        public string codigoInterno { get; set; }
        public double costoViaje { get; set; }
        public long idCamion { get; set; }
    }
}
