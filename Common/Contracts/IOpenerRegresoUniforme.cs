/*
 * Callback contract: an implementer receives a whole Uniforme object through buscarUniforme.
 */
using Common.Entities;

namespace Common.Contracts
{
    public interface IOpenerRegresoUniforme
    {
        void buscarUniforme(Uniforme uniforme);
    }
}
