namespace Common.Entities
{
    public class Refaccion
    {
        public object codigo { get; set; }
        public object descripcion { get; set; }
        public object idRefaccion { get; set; }
    }
}
