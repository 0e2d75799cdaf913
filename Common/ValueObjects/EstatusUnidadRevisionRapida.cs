namespace Common.ValueObjects
{
    public enum EstatusUnidadRevisionRapida
    {
        A_TALLER,
    }
}
