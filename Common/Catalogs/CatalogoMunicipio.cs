namespace Common.Catalogs
{
    public class CatalogoMunicipio
    {
        public string descripcion { get; set; }
        public object estado { get; set; }
        public object estatus { get; set; }
        public int idEstado { get; set; }
        public int idMunicipio { get; set; }
    }
}
