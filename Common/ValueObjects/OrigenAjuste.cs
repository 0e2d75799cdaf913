namespace Common.ValueObjects
{
    public class OrigenAjuste
    {

    }
}
