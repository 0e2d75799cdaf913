namespace Common.Contracts
{
    // Pantallas que frmPrincipal refresca periódicamente.
    public interface IOpenerActualizaciones
    {
        void ejecutarActualizacion();
    }
}
