using Common.Contracts;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
    }
}
