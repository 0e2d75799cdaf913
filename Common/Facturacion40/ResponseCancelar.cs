namespace Common.Facturacion40
{
    public class ResponseCancelar
    {
        public string code { get; set; }
        public object message { get; set; }
    }
}
