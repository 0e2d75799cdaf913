namespace Common.Catalogs
{
    public class CatalogoCamion
    {
        public object codigoInterno { get; set; }
        public object costoViaje { get; set; }
        public long idCamion { get; set; }
    }
}
