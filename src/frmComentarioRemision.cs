/*
 * Shows a modal dialog for the comments attached to one remision and for an access-code image
 * stored per trip. A caller creates the form and calls inicializar, which stores the ids, fills
 * the trip combo, checks for an existing shipment, loads the comment grid and the image, then
 * blocks in ShowDialog and returns toReturn. A new comment is added with Enter in the text box. A
 * grid comment can be edited or deleted only on rows created by the logged-in user, and each edit
 * or deletion is written to the audit model. An image is uploaded over SFTP from a file or from
 * the clipboard, and it is read back through a URL. Both the upload path and the URL are built
 * from nombreArchivo, so the two stay on the same file.
 */
#pragma warning disable

using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinSCP;

namespace Presentation.Formularios
{
    public class frmComentarioRemision : Form
    {
        RemisionModelo remisionModelo = new RemisionModelo();
        AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        /// <summary>
        /// The shipment model is fixed to the cloud connection. It is queried with envioDTOTmp to
        /// learn whether the remision already has a shipment.
        /// </summary>
        EnvioModelo envioModelo = new EnvioModelo { tipoConexion = TipoConexion.nube };

        private Elemento elemento = Elemento.NULO;
        long idRemision = 0;
        /// <summary>
        /// Both settings are format strings whose {0} is filled with nombreArchivo: urlImagen to
        /// download the image, pathImagen to build the remote SFTP upload path.
        /// </summary>
        string urlImagen = System.Configuration.ConfigurationManager.AppSettings["urlImagenQr"];
        string pathImagen = System.Configuration.ConfigurationManager.AppSettings["rutaImagenQr"];

        int numeroViaje = 0;
        /// <summary>
        /// A consecutivo above zero gives comments the "REM - " prefix; zero gives "COT - " and
        /// disables the whole QR panel in inicializar.
        /// </summary>
        int consecutivo = 0;
        long idSucursal = 0;

        /// <summary>
        /// Built as "idRemision_trip", for example remision 1500 with trip 2 gives "1500_2". It is
        /// rebuilt whenever the trip selection changes.
        /// </summary>
        string nombreArchivo = "";

        AccesoQrModelo accesoQrModelo = new AccesoQrModelo();

        /// <summary>
        /// When vieneDeTablero is set, the combo offers one trip and typing comments is disabled.
        /// toReturn becomes true only after an upload and a saved code in that mode.
        /// </summary>
        bool vieneDeTablero = false;
        bool toReturn = false;

        /// <summary>
        /// This is built in inicializar and reused by UploadFilesSmart, so inicializar must run
        /// before any upload.
        /// </summary>
        EnvioDTO envioDTOTmp;

        public frmComentarioRemision()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns only after the dialog closes. Example: numeroViajes 3 with numeroViaje 0 gives
        /// the list [1,2,3] with 1 selected; from the board with numeroViaje 2, the list is just
        /// [2].
        /// </summary>
        public bool inicializar(
            long idRemision, 
            Elemento elemento, 
            IWin32Window owner,
            int numeroViajes,
            int numeroViaje,
            int consecutivo,
            long idSucursal,
            bool vieneDeTablero = false)
        {
            this.idRemision = idRemision;
            this.elemento = elemento;
            this.vieneDeTablero = vieneDeTablero;
            this.consecutivo = consecutivo;
            this.idSucursal = idSucursal;

            this.envioDTOTmp = new EnvioDTO
            {

                idRemision = this.idRemision,
                consecutivo = this.consecutivo,
                idSucursalOrigen = idSucursal,
                tipo = TipoEnvio.NULO
            };


            if (numeroViaje == 0)
            {
                numeroViaje = 1;
            }

            this.numeroViaje = numeroViaje;

            if (vieneDeTablero)
            {
                cboNumeroViajes.DataSource = Enumerable.Range(numeroViaje, 1).ToList();
            }
            else
            {
                cboNumeroViajes.DataSource = Enumerable.Range(1, numeroViajes).ToList();
            }

            cboNumeroViajes.SelectedItem = numeroViaje;

            // The file name is taken from the combo text after the selection is set, so it names
            // the trip being shown.
            nombreArchivo = $"{idRemision}_{ cboNumeroViajes.Text }";

            var tTmpEnvio = envioModelo.buscarEnvioExistente(envioDTOTmp);

            // An existing shipment makes cargarComentarios read the historical comments from the
            // cloud.
            bool tieneEnvio = tTmpEnvio.Count() > 0;

            cargarComentarios(tieneEnvio);
            cargarImagen();

            if (vieneDeTablero)
            {
                txtComentarios.Enabled = false;
            }

            if (this.consecutivo == 0)
            {
                panelQr.Enabled = false;
            }

            // ShowDialog blocks until the form closes; toReturn may be set by UploadFilesSmart in
            // the meantime.
            this.ShowDialog(owner);
            return toReturn;
        }

        /// <summary>
        /// Clears the picture and downloads it again; a null result leaves the box empty. The view
        /// and copy buttons are only ever enabled here, never disabled.
        /// </summary>
        void cargarImagen()
        {
            pbQr.Image = null;
            var img = LoadImageFromUrl($"{nombreArchivo ?? "" }");

            if (img != null)
            {
                pbQr.Image = img;

                btnVer.Enabled = true;
                btnCopiar.Enabled = true;
            }
        }

        /// <summary>
        /// With tieneEnvio, the remision model is switched to the cloud and asked for HISTORICO
        /// comments. That connection setting stays on the model for later calls.
        /// </summary>
        void cargarComentarios(bool tieneEnvio = false)
        {
            dgvComentarios.AutoGenerateColumns = false;

            Elemento elementoTmp = elemento;

            if (tieneEnvio)
            {
                remisionModelo.tipoConexion = TipoConexion.nube;
                elementoTmp = Elemento.HISTORICO;
            }

            var records = remisionModelo.listaComentarios(idRemision, elementoTmp);
            dgvComentarios.DataSource = records;

            // Only the logged-in user's rows get an editable comment cell; all other cells keep
            // the ReadOnly set on the columns in InitializeComponent.
            foreach (DataGridViewRow fila in dgvComentarios.Rows)
            {
                if (fila.Cells["colUsuarioCreacion"].Value.ToString().Equals(UsuarioLoginCache.username))
                {
                    fila.Cells["colComentarios"].ReadOnly = false;
                }
            }
        }

        private void frmComentarioRemision_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the dialog from any focused control.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtComentarios_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves the trimmed, upper-cased text and is marked handled; blank or
            // whitespace-only text is ignored.
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;

                if (txtComentarios.Text.Trim().Length == 0)
                {
                    return;
                }

                guardarComentario(txtComentarios.Text.Trim().ToUpper(), false, false);

            }
        }

        /// <summary>
        /// The stored text is the prefix, a space and the comment, so "HOLA" on a quotation becomes
        /// "COT -  HOLA" with two spaces. Only a positive result clears the box and reloads the
        /// grid.
        /// </summary>
        void guardarComentario(string comentarios, bool esCodigoQR, bool tieneEnvio)
        {
            ComentarioRemision comentarioTMP = new ComentarioRemision
            {
                idRemision = idRemision,
                comentarios = (consecutivo > 0? "REM - " : "COT - ")  +" " + comentarios,
                usuarioCreacion = UsuarioLoginCache.username,
                fechaCreacion = DateTime.Now,
                elemento = elemento,
                esCodigoQR = esCodigoQR,
                tieneEnvio = tieneEnvio
            };

            int r = remisionModelo.guardarComentarios(comentarioTMP);
            if (r > 0)
            {
                txtComentarios.Text = "";
                // The reload uses the default flag, so it reads with the form's own elemento.
                cargarComentarios();
            }
        }

        private void txtComentarios_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows the Enter character so the multiline box does not insert a line break after
            // KeyDown has saved.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void dgvComentarios_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow row = dgvComentarios.CurrentRow;
            // Deletion needs a current row, the Delete key, the logged-in user as author, and no "
            // - [REPROGRAMACIÓN] - " marker in the text.
            if (row != null && e.KeyData == Keys.Delete && row.Cells["colUsuarioCreacion"].Value.ToString().Equals(UsuarioLoginCache.username) && !row.Cells["colComentarios"].Value.ToString().Contains(" - [REPROGRAMACIÓN] - "))
            {
                string comentario = row.Cells["colComentarios"].Value.ToString();
                if (MessageBox.Show($"¿Confirma que desea eliminar el comentario de la remisión?.\n\n{comentario}", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.No)
                {
                    return;
                }

                // The hidden id column supplies the key; only a positive result is audited and
                // reloads the grid.
                int r = remisionModelo.eliminarComentarios(int.Parse(row.Cells["colIdComentario"].Value.ToString()));
                if (r > 0)
                {
                    auditoriaModelo.guardar(null, $"Comentario Eliminado: {comentario}.");
                    cargarComentarios();
                }
            }
        }

        private void dgvComentarios_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Tag holds the value captured in CellBeginEdit and is compared here to see whether
            // the text changed.
            var valor = dgvComentarios.CurrentCell.Value;

            if (valor != null)
            {

                // Index 2 is colComentarios, by the order the columns are added in
                // InitializeComponent.
                if (dgvComentarios.CurrentCell.ColumnIndex == 2 && !dgvComentarios.CurrentCell.Tag.ToString().Contains(" - [REPROGRAMACIÓN] - "))
                {

                    if (!valor.ToString().Trim().Equals(dgvComentarios.CurrentCell.Tag.ToString().Trim()))
                    {

                        dgvComentarios.CurrentCell.Value = dgvComentarios.CurrentCell.Value.ToString().ToUpper();

                        // Sending the existing idComentarioRemision with the new text saves it as
                        // a change to that comment.
                        int r = remisionModelo.guardarComentarios(
                            new ComentarioRemision
                            {
                                idComentarioRemision = int.Parse(dgvComentarios.CurrentRow.Cells["colIdComentario"].Value.ToString()),
                                idRemision = idRemision,
                                comentarios = valor.ToString().Trim().ToUpper()
                            });

                        if (r > 0)
                        {
                            auditoriaModelo.guardar(null, $"Comentario Anterior: {dgvComentarios.CurrentCell.Tag}, Comentario Nuevo:{ valor.ToString().ToUpper()}.");
                        }
                    }
                }
                else
                {
                    // Edits outside the comment column, or on comments with the reprogramming
                    // marker, are reverted to the value captured in Tag.
                    dgvComentarios.CurrentCell.Value = dgvComentarios.CurrentCell.Tag.ToString();
                }

            }
        }

        private void dgvComentarios_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Stores the pre-edit value that CellEndEdit needs for its comparison and rollback.
            dgvComentarios.CurrentCell.Tag = dgvComentarios.CurrentCell.Value;
        }


        /// <summary>
        /// Uploads the file, reloads the image, logs a QR comment flagged with the shipment state,
        /// and records the access code for the selected trip. uploaded is set as soon as the
        /// session opens, and the catch alerts and returns, so the loop ends after one pass.
        /// </summary>
        public void UploadFilesSmart(string fileName)
        {
            bool uploaded = false;
            int intentos = 0;
            while (!uploaded && intentos < 2)
            {
                try
                {
                    // Setup session options
                    SessionOptions sessionOptions = new SessionOptions
                    {
                        Protocol = Protocol.Sftp,
                        HostName = System.Configuration.ConfigurationManager.AppSettings["servidorSftp"],
                        UserName = System.Configuration.ConfigurationManager.AppSettings["usuarioSftp"],
                        Password = System.Configuration.ConfigurationManager.AppSettings["passwordSftp"],
                        SshHostKeyFingerprint = System.Configuration.ConfigurationManager.AppSettings["huellaSftp"],
                        PortNumber = int.Parse(System.Configuration.ConfigurationManager.AppSettings["puertoSftp"])
                    };

                    using (Session session = new Session())
                    {
                        session.Open(sessionOptions);
                        uploaded = true;

                        // The local file is sent to pathImagen filled with nombreArchivo; passing
                        // false to PutFiles leaves the local file in place.
                        session.PutFiles($"{fileName ?? ""}", string.Format(pathImagen, $"{nombreArchivo ?? ""}"), false, null);

                        cargarImagen();

                        List<InformacionEnvioDTO> msgResponse = envioModelo.buscarEnvioExistente(envioDTOTmp);

                        bool existeEnvio = false;

                        if (msgResponse.Count() > 0)
                        {
                            existeEnvio = true;
                        }

                        // The trip number is included in the logged comment so each upload can be
                        // traced to its trip.
                        guardarComentario($"Se sube o actualiza Código de Acceso - Viaje { cboNumeroViajes.Text}", true, existeEnvio);

                        // The dialog closes with toReturn set only when the code save succeeds and
                        // the form was opened from the board.
                        int r = accesoQrModelo.guardarCodigo(idRemision, int.Parse(cboNumeroViajes.SelectedItem.ToString()), UsuarioLoginCache.username);
                        if (r > 0 
                            && vieneDeTablero
                            )
                        {
                            toReturn = true;
                            this.Close();
                        }
                    
                    }

                }
                catch (Exception e)
                {
                    Mensajes.alert($"Error crítico: {e.Message}", "Alertas");
                    
                    return;
                }
            }
        }


        private void btnSubirQr_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog of = new System.Windows.Forms.OpenFileDialog();
            of.Filter = GetImageFilter();
            of.FileName = null;

            if (of.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    // Only a file that still exists after the dialog closes is uploaded.
                    if (System.IO.File.Exists(of.FileName))
                    {
                        UploadFilesSmart(of.FileName);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("La imágen no se pudo seleccionar. Favor de validar\n" + ex.Message, this.Text);
                }
            }
        }


        public string GetImageFilter()
        {
            // Lista de extensiones comunes de imágenes
            string[] extensions =
            {
                "*.jpg", "*.jpeg", "*.png", "*.bmp", "*.gif",
                "*.tiff", "*.tif", "*.ico", "*.webp", "*.svg",
                "*.heic", "*.heif", "*.raw", "*.cr2", "*.nef"
            };

            // Construir la cadena para "Imágenes (*.jpg, *.png, ...)"
            string imageExtensions = $"Imágenes ({string.Join(", ", extensions)})";

            // Construir la cadena para el patrón "*.jpg;*.png;..."
            string filterPatterns = string.Join(";", extensions);

            // Construir el filtro completo
            string filter = $"{imageExtensions}|{filterPatterns}|Todos los archivos (*.*)|*.*";

            return filter;
        }

        /// <summary>
        /// Any download or decode exception is swallowed and gives null, which callers read as "no
        /// image yet".
        /// </summary>
        public Image LoadImageFromUrl(string nombre)
        {
            using (var webClient = new WebClient())
            {
                try
                {
                    byte[] imageData = webClient.DownloadData(string.Format(urlImagen, nombre));
                    using (var memoryStream = new System.IO.MemoryStream(imageData))
                    using (var imagenTmp = Image.FromStream(memoryStream))
                    {
                        // A copy is returned so the image does not depend on the stream disposed on return.
                        return new Bitmap(imagenTmp);
                    }
                }
                catch (Exception)
                {
                   
                }
                return null;
            }
            
        }

        private void btnVer_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // AbrirImagenEnNavegadorExplicito2 is async void, so the cursor is reset once its
            // first await yields, not when the browser opens.
            AbrirImagenEnNavegadorExplicito2(string.Format(urlImagen, nombreArchivo));


            Cursor.Current = Cursors.Default;
        }

        async void AbrirImagenEnNavegadorExplicito2(string url)
        {
            try
            {
                // Descargar imagen desde la URL
                byte[] imageData = await DescargarImagenBytesAsync(url);

                // Guardar en temporal con extensión .png
                string tempFile = Path.GetTempFileName() + ".png";
                File.WriteAllBytes(tempFile, imageData);

                // Obtener ruta del navegador predeterminado
                string navegador = ObtenerNavegadorPredeterminado();

                // With no browser path found, the file URL goes to the shared open-file helper
                // instead.
                if (!string.IsNullOrEmpty(navegador))
                {
                    // Abrir directamente en el navegador encontrado
                    string blobLikeUrl = "file:///" + tempFile.Replace("\\", "/");
                    Process.Start(navegador, blobLikeUrl);
                }
                else
                {
                    // Fallback si no se encuentra navegador
                    string blobLikeUrl = "file:///" + tempFile.Replace("\\", "/");
                    Common.Utils.Utils.abrirArchivo(blobLikeUrl);
                }
            }
            catch (Exception ex)
            {
                // Download, write and launch errors all end here as a message box.
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        // ✅ Descargar bytes de la imagen desde URL
        async Task<byte[]> DescargarImagenBytesAsync(string url)
        {
            using (var client = new HttpClient())
            {
                return await client.GetByteArrayAsync(url);
            }
        }

        // ✅ Buscar ejecutable del navegador predeterminado en el registro
        string ObtenerNavegadorPredeterminado()
        {
            try
            {
                // Reads the default value of HKCR\http\shell\open\command and keeps the text
                // between the first pair of quotes. A missing key, or text without quotes, ends in
                // the catch and returns null.
                using (var key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command"))
                {
                    if (key != null)
                    {
                        string val = key.GetValue("").ToString();
                        // Formato: "C:\Program Files\Google\Chrome\Application\chrome.exe" -- %1
                        return val.Split('"')[1]; // Extrae solo la ruta del exe
                    }
                }
            }
            catch
            {
                // Ignorar errores
            }
            return null;
        }
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Copying is skipped when no image is loaded.
            if (pbQr.Image != null)
            {
                Clipboard.SetImage(pbQr.Image);
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Re-downloads the image for the current nombreArchivo, picking up uploads made
            // elsewhere.
            cargarImagen();

            Cursor.Current = Cursors.Default;
        }

        private void dgvComentarios_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void cboNumeroViajes_SelectedValueChanged(object sender, EventArgs e)
        {
            // The file name is rebuilt before loading, so the picture matches the newly selected
            // trip.
            nombreArchivo = $"{idRemision}_{ cboNumeroViajes.Text }";
            cargarImagen();
        }

        private void btnPegar_Click(object sender, EventArgs e)
        {
            // Warns and stops when the clipboard has no image; pegarImagen checks again before
            // using it.
            if (!Clipboard.ContainsImage())
            {
                Mensajes.alert($"No hay imagenes en el portapapeles. Favor de validar", this.Text);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            pegarImagen();
            Cursor.Current = Cursors.Default;
        }

        void pegarImagen()
        {
            if (Clipboard.ContainsImage())
            {
                // The pasted image is shown right away, before the upload finishes.
                var image = Clipboard.GetImage();

                pbQr.Image = image;

                // 2. Crear un archivo temporal para guardar la imagen
                string tempFileName = System.IO.Path.GetTempFileName();

                

                string tempFilePath = System.IO.Path.ChangeExtension(tempFileName, ".png");

                // GetTempFileName creates an empty .tmp file; it is deleted and the image is
                // written under the same name with a .png extension.
                File.Delete(tempFileName);

                pbQr.Image.Save(tempFilePath, System.Drawing.Imaging.ImageFormat.Png);

                // 4. Subir archivo
                UploadFilesSmart(tempFilePath);

            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Column order fixes colComentarios at index 2, and every column starts
        /// read-only. The view and copy buttons start disabled until an image loads, and KeyPreview
        /// lets the form see Escape.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComentarioRemision));
            this.dgvComentarios = new System.Windows.Forms.DataGridView();
            this.colIdComentario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblComentariosRemision = new System.Windows.Forms.Label();
            this.pbQr = new System.Windows.Forms.PictureBox();
            this.btnSubirQr = new System.Windows.Forms.Button();
            this.btnVer = new System.Windows.Forms.Button();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.panelQr = new System.Windows.Forms.Panel();
            this.lblNumeroViaje = new System.Windows.Forms.Label();
            this.cboNumeroViajes = new System.Windows.Forms.ComboBox();
            this.btnPegar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComentarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQr)).BeginInit();
            this.panelQr.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvComentarios
            // 
            this.dgvComentarios.AllowUserToAddRows = false;
            this.dgvComentarios.AllowUserToDeleteRows = false;
            this.dgvComentarios.AllowUserToResizeColumns = false;
            this.dgvComentarios.AllowUserToResizeRows = false;
            this.dgvComentarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvComentarios.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvComentarios.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComentarios.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvComentarios.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvComentarios.ColumnHeadersHeight = 35;
            this.dgvComentarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvComentarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdComentario,
            this.colConsecutivo,
            this.colComentarios,
            this.colFechaCreacion,
            this.colUsuarioCreacion});
            this.dgvComentarios.EnableHeadersVisualStyles = false;
            this.dgvComentarios.Location = new System.Drawing.Point(12, 117);
            this.dgvComentarios.MultiSelect = false;
            this.dgvComentarios.Name = "dgvComentarios";
            this.dgvComentarios.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvComentarios.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvComentarios.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvComentarios.RowTemplate.Height = 24;
            this.dgvComentarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvComentarios.Size = new System.Drawing.Size(737, 328);
            this.dgvComentarios.TabIndex = 0;
            this.dgvComentarios.TabStop = false;
            this.dgvComentarios.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComentarios_CellBeginEdit);
            this.dgvComentarios.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComentarios_CellContentClick);
            this.dgvComentarios.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComentarios_CellEndEdit);
            this.dgvComentarios.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvComentarios_KeyDown);
            // 
            // colIdComentario
            // 
            this.colIdComentario.DataPropertyName = "idComentarioRemision";
            this.colIdComentario.HeaderText = "idComentarioRemision";
            this.colIdComentario.Name = "colIdComentario";
            this.colIdComentario.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdComentario.Visible = false;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            this.colConsecutivo.HeaderText = "No.";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.Width = 50;
            // 
            // colComentarios
            // 
            this.colComentarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            this.colComentarios.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 150;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "Usuario";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUsuarioCreacion.Width = 90;
            // 
            // txtComentarios
            // 
            this.txtComentarios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtComentarios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarios.Location = new System.Drawing.Point(12, 30);
            this.txtComentarios.MaxLength = 250;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComentarios.Size = new System.Drawing.Size(737, 81);
            this.txtComentarios.TabIndex = 0;
            this.txtComentarios.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComentarios_KeyDown);
            this.txtComentarios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComentarios_KeyPress);
            // 
            // lblComentariosRemision
            // 
            this.lblComentariosRemision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComentariosRemision.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.lblComentariosRemision.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.lblComentariosRemision.ForeColor = System.Drawing.Color.Black;
            this.lblComentariosRemision.Location = new System.Drawing.Point(9, 3);
            this.lblComentariosRemision.Name = "lblComentariosRemision";
            this.lblComentariosRemision.Size = new System.Drawing.Size(740, 24);
            this.lblComentariosRemision.TabIndex = 106;
            this.lblComentariosRemision.Text = "Comentarios de la remisión";
            this.lblComentariosRemision.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbQr
            // 
            this.pbQr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbQr.Location = new System.Drawing.Point(2, 85);
            this.pbQr.Name = "pbQr";
            this.pbQr.Size = new System.Drawing.Size(241, 355);
            this.pbQr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbQr.TabIndex = 107;
            this.pbQr.TabStop = false;
            // 
            // btnSubirQr
            // 
            this.btnSubirQr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubirQr.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold);
            this.btnSubirQr.Image = ((System.Drawing.Image)(resources.GetObject("btnSubirQr.Image")));
            this.btnSubirQr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubirQr.Location = new System.Drawing.Point(3, 42);
            this.btnSubirQr.Name = "btnSubirQr";
            this.btnSubirQr.Size = new System.Drawing.Size(56, 40);
            this.btnSubirQr.TabIndex = 108;
            this.btnSubirQr.TabStop = false;
            this.btnSubirQr.Text = "QR";
            this.btnSubirQr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubirQr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSubirQr.UseVisualStyleBackColor = true;
            this.btnSubirQr.Click += new System.EventHandler(this.btnSubirQr_Click);
            // 
            // btnVer
            // 
            this.btnVer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVer.Enabled = false;
            this.btnVer.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold);
            this.btnVer.Image = ((System.Drawing.Image)(resources.GetObject("btnVer.Image")));
            this.btnVer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVer.Location = new System.Drawing.Point(58, 42);
            this.btnVer.Name = "btnVer";
            this.btnVer.Size = new System.Drawing.Size(58, 40);
            this.btnVer.TabIndex = 109;
            this.btnVer.TabStop = false;
            this.btnVer.Text = "Ver";
            this.btnVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVer.UseVisualStyleBackColor = true;
            this.btnVer.Click += new System.EventHandler(this.btnVer_Click);
            // 
            // btnCopiar
            // 
            this.btnCopiar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopiar.Enabled = false;
            this.btnCopiar.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold);
            this.btnCopiar.Image = ((System.Drawing.Image)(resources.GetObject("btnCopiar.Image")));
            this.btnCopiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopiar.Location = new System.Drawing.Point(115, 42);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new System.Drawing.Size(66, 40);
            this.btnCopiar.TabIndex = 110;
            this.btnCopiar.TabStop = false;
            this.btnCopiar.Text = "Copiar";
            this.btnCopiar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopiar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopiar.UseVisualStyleBackColor = true;
            this.btnCopiar.Click += new System.EventHandler(this.btnCopiar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.Location = new System.Drawing.Point(123, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(120, 39);
            this.btnRefrescar.TabIndex = 111;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.Text = "Refrescar";
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // panelQr
            // 
            this.panelQr.Controls.Add(this.btnPegar);
            this.panelQr.Controls.Add(this.lblNumeroViaje);
            this.panelQr.Controls.Add(this.cboNumeroViajes);
            this.panelQr.Controls.Add(this.btnSubirQr);
            this.panelQr.Controls.Add(this.btnRefrescar);
            this.panelQr.Controls.Add(this.pbQr);
            this.panelQr.Controls.Add(this.btnCopiar);
            this.panelQr.Controls.Add(this.btnVer);
            this.panelQr.Location = new System.Drawing.Point(754, 3);
            this.panelQr.Name = "panelQr";
            this.panelQr.Size = new System.Drawing.Size(245, 442);
            this.panelQr.TabIndex = 112;
            // 
            // lblNumeroViaje
            // 
            this.lblNumeroViaje.AutoSize = true;
            this.lblNumeroViaje.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroViaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblNumeroViaje.Location = new System.Drawing.Point(5, 12);
            this.lblNumeroViaje.Name = "lblNumeroViaje";
            this.lblNumeroViaje.Size = new System.Drawing.Size(44, 20);
            this.lblNumeroViaje.TabIndex = 163;
            this.lblNumeroViaje.Text = "Viaje";
            // 
            // cboNumeroViajes
            // 
            this.cboNumeroViajes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboNumeroViajes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumeroViajes.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.cboNumeroViajes.FormattingEnabled = true;
            this.cboNumeroViajes.Location = new System.Drawing.Point(58, 6);
            this.cboNumeroViajes.Name = "cboNumeroViajes";
            this.cboNumeroViajes.Size = new System.Drawing.Size(58, 32);
            this.cboNumeroViajes.TabIndex = 162;
            this.cboNumeroViajes.TabStop = false;
            this.cboNumeroViajes.SelectedValueChanged += new System.EventHandler(this.cboNumeroViajes_SelectedValueChanged);
            // 
            // btnPegar
            // 
            this.btnPegar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPegar.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold);
            this.btnPegar.Image = ((System.Drawing.Image)(resources.GetObject("btnPegar.Image")));
            this.btnPegar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPegar.Location = new System.Drawing.Point(180, 42);
            this.btnPegar.Name = "btnPegar";
            this.btnPegar.Size = new System.Drawing.Size(63, 40);
            this.btnPegar.TabIndex = 164;
            this.btnPegar.TabStop = false;
            this.btnPegar.Text = "Pegar";
            this.btnPegar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPegar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPegar.UseVisualStyleBackColor = true;
            this.btnPegar.Click += new System.EventHandler(this.btnPegar_Click);
            // 
            // frmComentarioRemision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 452);
            this.Controls.Add(this.panelQr);
            this.Controls.Add(this.lblComentariosRemision);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.dgvComentarios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComentarioRemision";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comentarios de Remisión";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmComentarioRemision_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComentarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQr)).EndInit();
            this.panelQr.ResumeLayout(false);
            this.panelQr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created in InitializeComponent; the comment grid and the QR panel are filled
        /// and toggled by the handlers above.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblComentariosRemision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdComentario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.PictureBox pbQr;
        private System.Windows.Forms.Button btnSubirQr;
        private System.Windows.Forms.Button btnVer;
        private System.Windows.Forms.Button btnCopiar;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Panel panelQr;
        private System.Windows.Forms.ComboBox cboNumeroViajes;
        private System.Windows.Forms.Label lblNumeroViaje;
        private System.Windows.Forms.Button btnPegar;
    }
}
