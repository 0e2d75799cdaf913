/*
 * Carpeta aliases DIRECTORIO (0); Excel follows at 1, and Otro ends at 7.
 */
namespace Common.ValueObjects
{
    public enum TipoArchivo
    {
        DIRECTORIO,
        Carpeta = DIRECTORIO,
        Excel,
        Word,
        PowerPoint,
        PDF,
        TXT,
        Imagen,
        Otro,
    }
}
