using Common.Entities;

namespace Common.Contracts
{
    // Quien abre frmClientes recibe el cliente y domicilio elegidos; quien abre frmIncidenciaCliente o frmSaldoFavor, la
    // incidencia elegida.
    public interface IOpenerRegreso
    {
        void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision);
        void regresarIncidencia(IncidenciaCliente incidenciaCliente);
    }
}
