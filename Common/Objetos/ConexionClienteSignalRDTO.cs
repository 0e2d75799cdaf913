namespace Common.Objetos
{
    public class ConexionClienteSignalRDTO
    {
        public string nombreCliente { get; set; }
    }
}
