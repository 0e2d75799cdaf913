namespace Common.ValueObjects
{
    public enum NumeroCopias
    {
        _1,
        DOS,
    }
}
