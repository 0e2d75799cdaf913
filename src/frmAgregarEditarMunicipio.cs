/*
 * Shows a modal dialog that edits the Municipio object the caller passes in. inicializar loads the
 * states into the combo and preselects one: the municipality's state, or for a new one, the state
 * of the current branch. btnGuardar_Click validates the input, writes the choices back into that
 * same object and saves it through MunicipioModelo. resultado becomes true only on a successful
 * save.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmAgregarEditarMunicipio : Form
    {
        bool resultado = false;
        Municipio municipio;

        public frmAgregarEditarMunicipio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds (idMunicipio 0) or edits the municipality; returns true only when it was saved.
        /// </summary>
        public bool inicializar(Municipio municipio, IWin32Window owner)
        {
            // Keeps the caller's reference, so every change in btnGuardar_Click lands directly on
            // the caller's object, even when the save fails.
            this.municipio = municipio;
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            // DataSource is bound after DisplayMember and ValueMember, and before any
            // SelectedValue assignment, which needs the bound list.
            cboEstado.DataSource = new EstadoModelo().catalogo(1, true);
            if (municipio.idMunicipio > 0)
            {
                Text = "Editar Municipio [" + municipio.descripcion + "]";
                cboEstado.SelectedValue = municipio.estado.idEstado;
                txtMunicipio.Text = municipio.descripcion;
            }
            else
            {
                Text = "Nuevo Municipio";
                // With no current branch or no state on it, the combo keeps its default selection.
                if (UsuarioLoginCache.sucursalActual?.estado != null)
                    cboEstado.SelectedValue = UsuarioLoginCache.sucursalActual.estado.idEstado;
            }
            // The checkbox follows the passed object's estatus, overriding the designer default.
            chkActivo.Checked = municipio.estatus == EstatusEntidad.Activo;
            ShowDialog(owner);
            return resultado;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // A selected value of "-1" counts as no state chosen.
            if (cboEstado.SelectedValue == null || cboEstado.SelectedValue.ToString().Equals("-1") || txtMunicipio.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el estado y el nombre del municipio.", Text);
                return;
            }
            // Replaces the state with a new Estado that carries only the chosen id.
            municipio.estado = new Estado { idEstado = int.Parse(cboEstado.SelectedValue.ToString()) };
            municipio.descripcion = txtMunicipio.Text.Trim();
            municipio.estatus = chkActivo.Checked ? EstatusEntidad.Activo : EstatusEntidad.Inactivo;
            // A result of 0 or less leaves the dialog open.
            if (new MunicipioModelo().guardar(municipio) > 0)
            {
                resultado = true;
                Close();
            }
        }

        private void frmAgregarEditarMunicipio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
