namespace Common.Catalogs
{
    public class CatalogoArea
    {
        public object descripcion { get; set; }
        public int idArea { get; set; }
    }
}
