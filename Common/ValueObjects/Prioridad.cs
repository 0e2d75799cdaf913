/*
 * Urgente starts at 1, so Alta is 2, Media 3, Baja 4.
 */
namespace Common.ValueObjects
{
    public enum Prioridad
    {
        Urgente = 1,
        Alta,
        Media,
        Baja,
    }
}
