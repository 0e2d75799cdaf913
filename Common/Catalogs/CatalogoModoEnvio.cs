namespace Common.Catalogs
{
    public class CatalogoModoEnvio
    {
        public object descripcion { get; set; }
        public int idModoEnvio { get; set; }
        public string leyendaModoEnvio { get; set; }
    }
}
