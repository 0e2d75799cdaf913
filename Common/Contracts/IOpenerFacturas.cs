namespace Common.Contracts
{
    // La pantalla de facturas avisa a quien la abrió que vuelva a habilitar sus controles.
    public interface IOpenerFacturas
    {
        void modificarControl(bool habilitar);
    }
}
