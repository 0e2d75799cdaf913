namespace Common.ValueObjects
{
    public enum ProductosCFDI
    {
        Subtotal,
        Codigo,
        Descripcion,
    }
}
