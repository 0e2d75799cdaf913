/*
 * Steps 0 to 5; NoDefinido aliases NINGUNO, so both are 0 and the default.
 */
namespace Common.ValueObjects
{
    public enum ProcesoControlFactura
    {
        NINGUNO = 0,
        CONEXION_CLIENTE = 1,
        SELLADO_FACTURA = 2,
        GENERAR_DOCUMENTOS = 3,
        REIMPRIMIR = 4,
        CERRADO = 5,
        NoDefinido = NINGUNO,
    }
}
