namespace Common.Contracts
{
    public interface IOpenerPrincipal
    {
    }
}
