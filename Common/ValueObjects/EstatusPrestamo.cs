namespace Common.ValueObjects
{
    public enum EstatusPrestamo
    {
        AC,
        AP,
        EL,
        BA,
        AUTORIZADA,
    }
}
