using Common.Entities;

namespace Common.Contracts
{
    // Quien abre frmClientes recibe el cliente y domicilio elegidos.
    public interface IOpenerRegreso
    {
        void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision);
    }
}
