/*
 * Four implicit values 0 to 3; CORTE is 0 and the default.
 */
namespace Common.ValueObjects
{
    public enum EstatusDiaExtra
    {
        CORTE,
        SOLICITUD,
        PAGADO,
        NOMINA,
    }
}
