// Stand-in side of the program's ProcesoControlFactura enum, which travels as a number in the
// invoicing service's JSON; the order must stay the same as in Common.ValueObjects.
namespace Servidor;

public enum ProcesoControlFactura
{
    NINGUNO,
    SELLADO_FACTURA,
    GENERAR_DOCUMENTOS,
    REIMPRIMIR,
    CONEXION_CLIENTE,
    CERRADO,
    NoDefinido
}
