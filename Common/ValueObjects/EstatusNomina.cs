/*
 * Statuses 0 to 6, with short aliases mapped onto three of them.
 */
namespace Common.ValueObjects
{
    public enum EstatusNomina
    {
        NOMINA_NUEVA = 0,
        NOMINA_PROCESADA = 1,
        NOMINA_CERRADA = 2,
        NOMINA_MIGRAR = 3,
        NOMINA_DESCARGADA = 4,
        NOMINA_TERMINADA = 5,
        NOMINA_CANCELADA = 6,
        /// <summary>
        /// EA equals 0; AUTORIZADA and AU equal 2; TERMINADA and LI equal 5.
        /// </summary>
        EA = NOMINA_NUEVA,
        AUTORIZADA = NOMINA_CERRADA,
        AU = NOMINA_CERRADA,
        TERMINADA = NOMINA_TERMINADA,
        LI = NOMINA_TERMINADA,
    }
}
