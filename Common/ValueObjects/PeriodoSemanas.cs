/*
 * NA is 0 and the default; UNA is 1.
 */
namespace Common.ValueObjects
{
    public enum PeriodoSemanas
    {
        NA = 0,
        UNA = 1,
    }
}
