namespace Common.Objetos
{
    public class CatalogoMovimientos
    {
        public object descripcion { get; set; }
        public int idCatalogoMovimiento { get; set; }
    }
}
