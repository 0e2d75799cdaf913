namespace Common.Entities
{
    public class ProductoUsoInterno
    {
        public double cantidad { get; set; }
        public string codigoInterno { get; set; }
        public object descripcion { get; set; }
        public int importe { get; set; }
        public int precio { get; set; }
    }
}
