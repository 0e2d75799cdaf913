namespace Common.ValueObjects
{
    public enum MetodoSurtido
    {

    }
}
