namespace Common.Entities
{
    public class FormaPago
    {
        public object descripcion { get; set; }
        public int idFormaPago { get; set; }
        public bool requiereReferencia { get; set; }
    }
}
