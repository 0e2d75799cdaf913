// Stand-in side of the program's ProcesoControlFactura enum, which travels as a number in the
// invoicing service's JSON; the values must stay those of Common.ValueObjects.
namespace Servidor;

public enum ProcesoControlFactura
{
    NINGUNO = 0,
    CONEXION_CLIENTE = 1,
    SELLADO_FACTURA = 2,
    GENERAR_DOCUMENTOS = 3,
    REIMPRIMIR = 4,
    CERRADO = 5,
}
