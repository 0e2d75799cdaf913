using Common.Cache;
using Common.Catalogs;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmConfiguracionEquipo : Form
    {
        private ConfiguracionModelo configuracionModelo = new ConfiguracionModelo();

        public frmConfiguracionEquipo()
        {
            InitializeComponent();
            lblNombreEquipo.Text = Environment.MachineName;
            cboTipoEquipo.DisplayMember = "descripcion";
            cboTipoEquipo.ValueMember = "idTipo";
            cboTipoEquipo.DataSource = configuracionModelo.catalogoTipoEquipo();
            if (UsuarioLoginCache.tipoEquipo?.tipoEquipo != null)
                cboTipoEquipo.SelectedValue = UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!(cboTipoEquipo.SelectedItem is CatalogoTipoEquipo tipo))
            {
                Mensajes.alert("Seleccione el tipo de uso del equipo.", Text);
                return;
            }
            configuracionModelo.guardarTipoEquipo(Environment.MachineName, tipo.idTipo);
            UsuarioLoginCache.tipoEquipo = configuracionModelo.obtenerTipoEquipo();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
