/*
 * Three implicit values 0 to 2; ULTIMOS_SIETE is the default.
 */
namespace Common.ValueObjects
{
    public enum PeriodoGrafica
    {
        ULTIMOS_SIETE,
        ULTIMAS_CUATRO,
        ULTIMOS_SEIS,
    }
}
