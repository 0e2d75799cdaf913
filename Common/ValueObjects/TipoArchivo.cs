namespace Common.ValueObjects
{
    public enum TipoArchivo
    {
        DIRECTORIO,
        Carpeta,
        Excel,
        Word,
        PowerPoint,
        PDF,
        TXT,
        Imagen,
        Otro,
    }
}
