/*
 * Three implicit values: TEXTO 0, ACTIVAR 1, MUESTRAOCULTA 2.
 */
namespace Common.ValueObjects
{
    public enum OpcionesModificarControles
    {
        TEXTO,
        ACTIVAR,
        MUESTRAOCULTA,
    }
}
