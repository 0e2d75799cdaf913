/*
 * Job positions with the explicit values four and five; zero matches neither member.
 */
namespace Common.ValueObjects
{
    public enum TipoPuesto
    {
        CHOFER = 4,
        MECANICO = 5,
    }
}
