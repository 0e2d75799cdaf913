namespace Common.ValueObjects
{
    // Column indexes of the invoicing screen's products grid (colCodigo, colDescripcion, colImporte).
    public enum ProductosCFDI
    {
        Codigo = 1,
        Descripcion = 3,
        Subtotal = 6,
    }
}
