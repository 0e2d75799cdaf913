using System.Drawing;

namespace Common.Contracts
{
    /// <summary>A screen that follows an invoicing process: FacturaModelo reports its progress to it.</summary>
    public interface IOpenerFacturas
    {
        void modificarControl(bool habilitar);
        void cambiarTextoEstatus(string texto, Color colorFondo);
    }
}
