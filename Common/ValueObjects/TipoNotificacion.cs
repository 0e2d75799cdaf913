/*
 * Three notification kinds; their values follow declaration order from zero.
 */
namespace Common.ValueObjects
{
    public enum TipoNotificacion
    {
        Anuncio,
        Novedades,
        PAGO,
    }
}
