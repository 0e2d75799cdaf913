namespace Common.Contracts
{
    public interface IOpenerRegresoProveedor
    {
    }
}
