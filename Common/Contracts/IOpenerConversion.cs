namespace Common.Contracts
{
    public interface IOpenerConversion
    {
    }
}
