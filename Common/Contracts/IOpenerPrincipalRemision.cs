using Common.ValueObjects;

namespace Common.Contracts
{
    // frmRemision cambia el nombre de su pestaña en frmPrincipal.
    public interface IOpenerPrincipalRemision
    {
        void setTabName(string nombrePestania, AccionesRemision accionesRemision, string texto);
    }
}
