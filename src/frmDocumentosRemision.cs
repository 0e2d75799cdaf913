/*
 * Lists, checks and mails the .pdf and .xml files of a remisión's comprobantes. inicializar builds
 * each path once and keeps it in two places, the archivos list and the hidden colRuta cell of a
 * grid row, then blocks in ShowDialog. The double-click handler reads the path back from colRuta
 * to open one file. The send handler works only from archivos and mails nothing until the address
 * is non-blank, every file exists on disk and mail setting '001' loads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// The CFDI files of a remisión stamped by the direct invoicing screen: each comprobante is the
    /// UUID that names {uuid}.xml and .pdf in the branch issuer's receipts folder. A double click
    /// opens a file; Enviar mails them.
    /// </summary>
    public partial class frmDocumentosRemision : Form
    {
        /// <summary>
        /// Every path built by inicializar, in grid order; the send handler attaches all of them,
        /// so a single missing file stops the whole send.
        /// </summary>
        private List<string> archivos = new List<string>();

        public frmDocumentosRemision()
        {
            InitializeComponent();
        }

        public void inicializar(int consecutivo, List<string> comprobantes, string correo, IWin32Window owner)
        {
            Text = "Comprobantes de la remisión " + consecutivo;
            txtCorreo.Text = correo;
            // If there is no issuer, or it has no receipts folder, ruta becomes empty, so each
            // path is a bare file name resolved against the current directory.
            string ruta = new CatalogosFacturacionModelo().emisorCfdi(UsuarioLoginCache.sucursalActual.idSucursal)?.rutaComprobantes ?? "";
            foreach (string comprobante in comprobantes)
            {
                foreach (string extension in new[] { ".pdf", ".xml" })
                {
                    // Plain concatenation, so ruta must end with a separator: ruta C:\cfdi\ and
                    // comprobante ABC give C:\cfdi\ABC.pdf, then C:\cfdi\ABC.xml.
                    string archivo = ruta + comprobante + extension;
                    archivos.Add(archivo);
                    // Existe is computed once here and never refreshed; both handlers check the
                    // disk again when they run.
                    dgvDocumentos.Rows.Add(comprobante + extension, File.Exists(archivo) ? "Sí" : "No", archivo);
                }
            }
            ShowDialog(owner);
        }

        private void dgvDocumentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a column header arrives with RowIndex -1 and has no row to read.
            if (e.RowIndex < 0)
            {
                return;
            }
            string archivo = dgvDocumentos.Rows[e.RowIndex].Cells["colRuta"].Value.ToString();
            if (!File.Exists(archivo))
            {
                Mensajes.alert("No existe el archivo " + archivo, Text);
                return;
            }
            Utils.abrirArchivo(archivo);
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            if (txtCorreo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar un correo válido para el cliente.", Text);
                return;
            }
            List<string> inexistentes = archivos.Where(x => !File.Exists(x)).ToList();
            if (inexistentes.Count > 0)
            {
                Mensajes.alert("Archivos no existentes:\n" + string.Join("\n", inexistentes), Text);
                return;
            }
            ConfiguracionCorreo configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
            if (configuracionCorreo == null)
            {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '001'.", Text);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The subject is the window title set in inicializar, for example 'Comprobantes de la
            // remisión 15' for consecutivo 15, and the recipient is the trimmed address.
            Utils.enviarCorreo(Text, ElementoMail.FacturaContpaqi, txtCorreo.Text.Trim(), archivos, configuracionCorreo, true, true, true, "");
            Cursor.Current = Cursors.Default;
        }

        private void frmDocumentosRemision_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
