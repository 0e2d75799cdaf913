namespace Common.Contracts
{
    // Pantallas de extensiones que frmPrincipal refresca periódicamente.
    public interface IOpenerExtensiones
    {
        void ejecutarActualizacion();
    }
}
