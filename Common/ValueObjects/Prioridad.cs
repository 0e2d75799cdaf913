namespace Common.ValueObjects
{
    public enum Prioridad
    {
        Urgente,
        Alta,
        Media,
        Baja,
    }
}
