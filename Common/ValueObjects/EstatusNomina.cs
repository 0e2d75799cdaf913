namespace Common.ValueObjects
{
    public enum EstatusNomina
    {
        LI,
        AU,
        EA,
        NOMINA_NUEVA,
        NOMINA_PROCESADA,
        NOMINA_MIGRAR,
        NOMINA_CANCELADA,
        NOMINA_CERRADA,
        NOMINA_DESCARGADA,
        NOMINA_TERMINADA,
        AUTORIZADA,
        TERMINADA,
    }
}
