namespace Common.Catalogs
{
    public class CatalogoElementoReporte
    {
        public int idDocumento { get; set; }
        public string descripcion { get; set; }
    }
}
