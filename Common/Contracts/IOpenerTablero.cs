namespace Common.Contracts
{
    // El tablero de pendientes avisa a frmPrincipal cuando se abre o se cierra.
    public interface IOpenerTablero
    {
        void tableroAbiertoCerrado(bool tableroAbierto);
    }
}
