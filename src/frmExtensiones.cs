/*
 * Lists the current branch's employee extensions in a grid and narrows them by the text in the
 * filter box. Loading, the refresh button, F5 and the main window's update call all read the list
 * again and reapply the filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>The phone extensions of the branch's employees, narrowed by name.</summary>
    public partial class frmExtensiones : Form, IOpenerExtensiones
    {
        private ExtensionModelo extensionModelo = new ExtensionModelo();
        private DataView extensiones;

        public frmExtensiones()
        {
            InitializeComponent();
        }

        private void frmExtensiones_Load(object sender, EventArgs e)
        {
            txtFiltro.TextChanged += (s, a) => filtrar();
            cargarExtensiones();
        }

        private void cargarExtensiones()
        {
            extensiones = extensionModelo.extensiones(UsuarioLoginCache.sucursalActual.idSucursal).DefaultView;
            dgvExtensiones.DataSource = extensiones;
            // A new DefaultView starts unfiltered, so the current text is applied again and a
            // reload keeps the user's filter.
            filtrar();
        }

        private void filtrar()
        {
            // Doubling single quotes keeps a typed apostrophe from closing the RowFilter literal;
            // for example O'Neil becomes O''Neil.
            string filtro = txtFiltro.Text.Trim().Replace("'", "''");
            // An empty filter clears RowFilter, so every row is shown.
            extensiones.RowFilter = filtro.Length == 0 ? "" : string.Format("empleado like '%{0}%' or extension like '%{0}%'", filtro);
            lblNumeroRegistros.Text = extensiones.Count.ToString();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarExtensiones();
        }

        private void frmExtensiones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                cargarExtensiones();
            }
        }

        /// <summary>Called by the main window when its tab is shown or its timer runs, so the list is read again.</summary>
        public void ejecutarActualizacion()
        {
            // A timer call may arrive off the UI thread; BeginInvoke queues the reload there
            // without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(cargarExtensiones));
                return;
            }
            cargarExtensiones();
        }
    }
}
