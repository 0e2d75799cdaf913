namespace Common.Entities
{
    public enum ClasificacionRevisionRapida
    {
        PREVENTIVO,
        CORRECTIVO,
    }
}
