/*
 * Lists, checks and mails the .pdf and .xml of stamped documents found in the CONTPAQi
 * configuration's SdkRutaComprobantes folder. inicializar keeps the client id, the fiscal-data id
 * and the element type in fields and derives the subject; the send handler reads them back to look
 * up the recipient's fiscal name and to pick the mail template. Each path is kept both in archivos
 * and in its row's hidden colRuta cell. Sending needs a non-blank address, every listed file on
 * disk and mail setting '001'.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Common.Cache;
using Common.Contpaqi;
using Common.Entities;
using Common.Response;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Newtonsoft.Json;
using RestSharp;

namespace Presentation.Formularios
{
    /// <summary>
    /// The stamped documents of an element: each comprobante starts with its {serie}{folio}, the
    /// name of its .pdf and .xml in the receipts folder of the CONTPAQi setup. A double click opens
    /// a file; Enviar mails them to the address typed in the box, in either setup (the service's send route
    /// takes no address, and the files are here).
    /// </summary>
    public partial class frmDocumentosRemisionContpaqi : Form
    {
        private ConfiguracionContpaqi configuracion;
        private string asunto = "";
        /// <summary>
        /// idCliente and idDatosFiscales are used only by the fiscal-data lookup at send time; an
        /// idDatosFiscales of 0 makes that lookup's third argument false.
        /// </summary>
        private long idCliente = 0;
        private long idDatosFiscales = 0;
        /// <summary>
        /// Chooses the mail template when the mail is sent.
        /// </summary>
        private TipoElemento tipoElemento;
        /// <summary>
        /// Every path in grid order; the send handler attaches all of them and refuses to send if
        /// any is missing.
        /// </summary>
        private List<string> archivos = new List<string>();

        public frmDocumentosRemisionContpaqi()
        {
            InitializeComponent();
        }

        public void inicializar(object identificador, List<string> comprobantes, string correo, ConfiguracionContpaqi configuracion, string nombreDocumento,
            long idCliente, TipoElemento tipoElemento, IWin32Window owner, long idDatosFiscales = 0, string asunto = "", string nombreArchivo = "")
        {
            this.configuracion = configuracion;
            this.idCliente = idCliente;
            this.idDatosFiscales = idDatosFiscales;
            this.tipoElemento = tipoElemento;
            Text = "Comprobantes " + identificador;
            // Subject precedence is an explicit asunto, then nombreArchivo, then the title: with
            // both empty and identificador R-15, the subject is 'Comprobantes R-15'.
            this.asunto = asunto.Length > 0 ? asunto : nombreArchivo.Length > 0 ? nombreArchivo : Text;
            txtCorreo.Text = correo;
            foreach (string comprobante in comprobantes)
            {
                // Only the text before the first '#' names the files, so 'A123#x' gives A123.pdf
                // and A123.xml; a comprobante without '#' is used whole.
                string nombre = comprobante.Split('#')[0];
                foreach (string extension in new[] { ".pdf", ".xml" })
                {
                    // Joined by plain concatenation, so SdkRutaComprobantes must end with a
                    // separator.
                    string archivo = configuracion.SdkRutaComprobantes + nombre + extension;
                    archivos.Add(archivo);
                    // Existe reflects the disk only at this moment; the handlers check again when
                    // they run.
                    dgvDocumentos.Rows.Add(nombre + extension, File.Exists(archivo) ? "Sí" : "No", archivo);
                }
            }
            ShowDialog(owner);
        }

        private void dgvDocumentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // The full path comes from the hidden colRuta cell filled in inicializar.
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
            // Looked up on every send; a null result leaves the recipient name passed to the mail
            // empty.
            DatosFiscales datosFiscales = new ClienteModelo().obtenerDatosFiscales(idCliente, idDatosFiscales, idDatosFiscales > 0);
            Cursor.Current = Cursors.WaitCursor;
            // Consolidado and General elements use the Consolidado template; every other type uses
            // FacturaContpaqi.
            Utils.enviarCorreo(asunto, tipoElemento == TipoElemento.Consolidado || tipoElemento == TipoElemento.General ? ElementoMail.Consolidado : ElementoMail.FacturaContpaqi,
                txtCorreo.Text.Trim(), archivos, configuracionCorreo, true, true, true, datosFiscales?.nombreRazonSocial ?? "");
            Cursor.Current = Cursors.Default;
        }

        private void frmDocumentosRemisionContpaqi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
