namespace Common.Facturacion40
{
    public class ResponseTimbrar
    {
        public string code { get; set; }
        public bool correcto { get; set; }
        public object data { get; set; }
        public object message { get; set; }
    }
}
