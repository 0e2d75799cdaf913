namespace Common.Catalogs
{
    public class CatalogoGenerico
    {
        public object descripcion { get; set; }
        public object idCatalogoGenerico { get; set; }
    }
}
