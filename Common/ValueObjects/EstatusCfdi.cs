/*
 * Statuses numbered 0 to 8, with SIN_ESTATUS as the zero default.
 */
namespace Common.ValueObjects
{
    public enum EstatusCfdi
    {
        SIN_ESTATUS = 0,
        NOGENERADO = 1,
        GENERADO_CON_ERROR = 2,
        INTENTO_TIMBRADO = 3,
        TIMBRADO = 4,
        CANCELADO = 5,
        ERROR = 6,
        Programado = 7,
        PendienteMasDatos = 8,
        /// <summary>
        /// Timbrado and Aprobado both equal TIMBRADO (4); lowercase cancelado equals 5.
        /// </summary>
        Timbrado = TIMBRADO,
        Aprobado = TIMBRADO,
        cancelado = CANCELADO,
    }
}
