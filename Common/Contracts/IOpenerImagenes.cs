using System.Windows.Forms;

namespace Common.Contracts
{
    // frmImagenProducto pide el registro siguiente o anterior de la tabla de quien la abrió.
    public interface IOpenerImagenes
    {
        long seleccionarRegistroGrid(bool esDerecha, Control adelante, Control atras);
    }
}
