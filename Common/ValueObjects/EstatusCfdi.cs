namespace Common.ValueObjects
{
    public enum EstatusCfdi
    {
        TIMBRADO,
        ERROR,
        CANCELADO,
        NOGENERADO,
        GENERADO_CON_ERROR,
        Aprobado,
        SIN_ESTATUS,
        INTENTO_TIMBRADO,
        Programado,
        PendienteMasDatos,
        cancelado = CANCELADO,
        Timbrado = TIMBRADO,
    }
}
