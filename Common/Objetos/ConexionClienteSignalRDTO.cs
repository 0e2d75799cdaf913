namespace Common.Objetos
{
    public class ConexionClienteSignalRDTO
    {
        public object nombreCliente { get; set; }
    }
}
