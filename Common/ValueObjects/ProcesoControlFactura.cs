namespace Common.ValueObjects
{
    public enum ProcesoControlFactura
    {
        CONEXION_CLIENTE,
        SELLADO_FACTURA,
        GENERAR_DOCUMENTOS,
        NINGUNO,
        REIMPRIMIR,
        CERRADO,
        NoDefinido,
    }
}
