namespace Common.Catalogs
{
    public class CatalogoEmpresasContpaq
    {
        public object empresa { get; set; }
        public int idEmpresa { get; set; }
        public string ruta { get; set; }
    }
}
