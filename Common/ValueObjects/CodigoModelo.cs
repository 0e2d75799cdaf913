/*
 * Model codes numbered upward from 1, each member one above the previous, ending with DIA_FESTIVO
 * at 24.
 */
namespace Common.ValueObjects
{
    public enum CodigoModelo
    {
        /// <summary>
        /// Starting at 1 leaves 0 unnamed, so default(CodigoModelo) matches no member, and
        /// inserting a member renumbers every later one.
        /// </summary>
        EMPLEADO = 1,
        PERSONA,
        DOMICILIO,
        COLONIA,
        USUARIO,
        CLIENTE,
        UBICACION,
        PROVEEDOR,
        CAMION,
        PRODUCTO,
        SALDO_FAVOR,
        TELEFONO,
        PROVEEDOR_PRODUCTO,
        VALE,
        PROMOCIONES,
        INCIDENCIA_CLIENTE,
        MOVIMIENTO_SALDO_FAVOR,
        DATOS_FISCALES,
        COLONIASFISCALES,
        PAQUETES,
        CREDITO,
        MOVIMIENTOSCREDITO,
        MOVIMIENTOSUNIFORMES,
        DIA_FESTIVO,
    }
}
