namespace Common.ValueObjects
{
    public enum TipoPuesto
    {
        CHOFER,
        MECANICO,
    }
}
