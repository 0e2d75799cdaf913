/*
 * Plain int constants 0 to 4; const values are inlined into callers when compiled.
 */
namespace Common.ValueObjects
{
    public static class ESTIMULO
    {
        public const int MOSTRAR = 0;
        public const int DESHABILITAR = 1;
        public const int TEXTO = 2;
        public const int COLOR = 3;
        public const int FILA = 4;
    }
}
