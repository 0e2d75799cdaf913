namespace Common.Contracts
{
    public interface IOpenerRegresoUniforme
    {
    }
}
