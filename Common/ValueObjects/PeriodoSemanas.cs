namespace Common.ValueObjects
{
    public enum PeriodoSemanas
    {
        NA,
        UNA,
    }
}
