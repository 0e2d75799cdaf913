using Common.Cache;
using Common.Entities;
using Domain.Models;
using System.Configuration;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The branch this machine's sessions work in (the idSucursal setting that frmLogin reads),
    /// chosen from the stored branches; frmPrincipal starts a new session after OK.
    /// </summary>
    public partial class frmCambiarSucursal : Form
    {
        public frmCambiarSucursal()
        {
            InitializeComponent();
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = new SucursalModelo().catalogo(true);
            if (UsuarioLoginCache.sucursalActual != null)
                cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
        }

        /// <summary>
        /// The program's settings file, read afresh (Mono's RefreshSection reloads nothing), so frmLogin
        /// takes the branch saved here.
        /// </summary>
        internal static Configuration configuracion()
        {
            return ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
        }

        private void btnGuardar_Click(object sender, System.EventArgs e)
        {
            if (!(cboSucursal.SelectedItem is Sucursal sucursal) || sucursal.idSucursal < 0)
            {
                Mensajes.alert("Seleccione la sucursal.", Text);
                return;
            }
            Configuration configuracion = frmCambiarSucursal.configuracion();
            configuracion.AppSettings.Settings["idSucursal"].Value = sucursal.idSucursal.ToString();
            configuracion.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            UsuarioLoginCache.sucursalActual = new SucursalModelo().sucursalPorId(sucursal.idSucursal);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
