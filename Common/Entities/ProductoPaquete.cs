namespace Common.Entities
{
    public class ProductoPaquete
    {
        public object cantidad { get; set; }
        public object codigo { get; set; }
    }
}
