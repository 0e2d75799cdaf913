namespace Common.Objetos
{
    public class CatalogoMovimientos
    {
        public string descripcion { get; set; }
        public long idCatalogoMovimiento { get; set; }
    }
}
