using Common.ValueObjects;

namespace Common.Contracts
{
    // frmRemision cambia el nombre de su pestaña en frmPrincipal y la cierra.
    public interface IOpenerPrincipalRemision
    {
        void setTabName(string nombrePestania, AccionesRemision accionesRemision, string texto);
        void cerrarPestania(string nombrePestania);
    }
}
