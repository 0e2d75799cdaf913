namespace Common.ValueObjects
{
    public class EstatusOrden
    {

    }
}
