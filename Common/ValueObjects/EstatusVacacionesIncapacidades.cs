/*
 * Five implicit values 0 to 4; CAPTURA is the default.
 */
namespace Common.ValueObjects
{
    public enum EstatusVacacionesIncapacidades
    {
        CAPTURA,
        REINCORPORADA,
        AUTORIZADA,
        EN_CURSO,
        CANCELADA,
    }
}
