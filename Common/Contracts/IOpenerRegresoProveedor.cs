/*
 * Callback contract: an implementer receives a proveedor id through buscarProveedor.
 */
namespace Common.Contracts
{
    public interface IOpenerRegresoProveedor
    {
        void buscarProveedor(long idProveedor);
    }
}
