/*
 * Two implicit values: Importar is 0 and Insert is 1.
 */
namespace Common.ValueObjects
{
    public enum AccionesEnvio
    {
        Importar,
        Insert,
    }
}
