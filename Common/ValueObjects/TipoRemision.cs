/*
 * Remisión kinds as int constants rather than an enum, so they are compared with plain ints.
 */
namespace Common.ValueObjects
{
    public static class TipoRemision
    {
        public const int ENVIO = 1;
        public const int CLIENTE_SE_LO_LLEVA = 4;
    }
}
