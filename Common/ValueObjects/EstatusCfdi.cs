namespace Common.ValueObjects
{
    public enum EstatusCfdi
    {
        TIMBRADO,
        ERROR,
        CANCELADO,
        NOGENERADO,
        GENERADO_CON_ERROR,
        cancelado = CANCELADO,
        Aprobado,
        Timbrado = TIMBRADO,
        SIN_ESTATUS,
        INTENTO_TIMBRADO,
        Programado,
        PendienteMasDatos,
    }
}
