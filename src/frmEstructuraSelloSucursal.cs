/*
 * Lets the user browse one branch's hierarchy of folders and files, stored as EstructuraSucursal
 * records, through a lazily loaded tree, a detail list of the open folder, a search list and
 * back/forward history. On load it fills the branch combo, sets up list columns and icons, and
 * builds the root tree nodes. Opening a folder loads its children into the list, appends its code
 * to the history, and then buscarInformacionSeleccion refreshes codigoActual, codigoPrincipal,
 * both path boxes and the add buttons. Uploads, downloads and folder creation open an SFTP session
 * through WinSCP, configured from app settings, and then save a new record through selloModelo and
 * reload the current folder. Rename, progress and delete change a single record and update the
 * selected list row in place.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinSCP;

namespace Presentation.Formularios
{
    public partial class frmEstructuraSelloSucursal : Form
    {
        /// <summary>
        /// Every read and write of the structure goes through this one model instance, which lives
        /// as long as the form.
        /// </summary>
        private SelloModelo selloModelo = new SelloModelo();
        private SucursalModelo sucursalModelo = new SucursalModelo();
        /// <summary>
        /// Code of the folder whose details were last loaded by buscarInformacionSeleccion. It is
        /// empty before any selection and after a failed lookup. Uploads and new folders use it as
        /// their parent, and guardarCarpeta reloads it after an insert.
        /// </summary>
        private string codigoActual = "";
        /// <summary>
        /// Code of the root that the current element belongs to. It limits the text filter and is
        /// copied into every new record.
        /// </summary>
        private string codigoPrincipal = "";

        /// <summary>
        /// Navigation history of folder codes, with directorioActual as the index of the entry on
        /// screen (-1 while empty). A new navigation always appends at the end, so with [A,B,C] at
        /// index 1, opening D gives [A,B,C,D] at index 3.
        /// </summary>
        private List<string> directorio = new List<string>();
        private int directorioActual = -1;

        public frmEstructuraSelloSucursal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo must be filled first, because LoadInformacion reads cboSucursal.SelectedValue
        /// to find the branch.
        /// </summary>
        private void frmEstructuraSello_Load(object sender, EventArgs e)
        {
            cargarCombos();
            cargarDirectorios();
        }

        private void cargarDirectorios()
        {
            // Width 0 hides the code, type and parent columns. The column order must match the
            // arrays built in txtFiltro_TextChanged and the indexes 0, 2 and 3 that
            // listFiltro_DoubleClick reads.
            listFiltro.Columns.Add("codigo", 0);
            listFiltro.Columns.Add("Elemento", 200);
            listFiltro.Columns.Add("Tipo Archivo", 0);
            listFiltro.Columns.Add("Padre", 0);

            listViewArchivos.View = View.Details;

            // Subitem indexes are fixed by this order: 1 is the type name, 3 is the hidden "1"/"0"
            // modify flag and 4 is the progress. The click, rename, progress and delete handlers
            // all read them by number.
            listViewArchivos.Columns.Add("Nombre", 400);
            listViewArchivos.Columns.Add("Tipo", 100);
            listViewArchivos.Columns.Add("Fecha modificación", 150);
            listViewArchivos.Columns.Add("Permite Modificar", 0);
            listViewArchivos.Columns.Add("Avance", 150);

            // These keys must match the strings that iconoElemento returns, or the list items show
            // no icon.
            imageList1.Images.Add("carpeta", Resources.carpeta24x24);
            imageList1.Images.Add("excel", Resources.excel24x24);
            imageList1.Images.Add("word", Resources.word24x24);
            imageList1.Images.Add("powerPoint", Resources.powerPoint24x24);
            imageList1.Images.Add("pdf", Resources.pdf24x24);
            imageList1.Images.Add("txt", Resources.txt24x24);
            imageList1.Images.Add("imagen", Resources.imagen24x24);
            imageList1.Images.Add("otro", Resources.archivo24x24);

            listViewArchivos.SmallImageList = imageList1;

            LoadInformacion();
        }

        /// <summary>
        /// Rebuilds only the root nodes for the branch selected in the combo. A branch must be
        /// selected, since SelectedValue is parsed as a long.
        /// </summary>
        void LoadInformacion()
        {
            tvEstructura.Nodes.Clear();

            Sucursal sucursal = sucursalModelo.sucursalPorId(long.Parse(cboSucursal.SelectedValue.ToString()));

            if (sucursal != null)
            {
                // The call passes the branch abbreviation with an empty code, and every returned
                // element becomes a root node.
                List<EstructuraSucursal> estructura = selloModelo.obtenerEstructuraSucursal(sucursal.abreviatura, "", false);

                if (estructura != null && estructura.Count() > 0)
                {
                    foreach (EstructuraSucursal item in estructura)
                    {
                        // With several roots, codigoPrincipal ends up holding the last root's
                        // value until a selection replaces it.
                        codigoPrincipal = item.codigoPrincipal;

                        TreeNode nodoPrincipal = new TreeNode(item.nombreArchivoCarpeta);
                        nodoPrincipal.Tag = item.codigo;

                        // The placeholder child makes the expand glyph appear.
                        // treeView1_BeforeExpand clears it and adds the real subfolders.
                        nodoPrincipal.Nodes.Add("dummy");

                        tvEstructura.Nodes.Add(nodoPrincipal);
                    }
                }
            }
        }

        /// <summary>
        /// path is an element code, not a file-system path. vieneDeBotones is true only from the
        /// back/forward buttons, so moving through the history does not change it.
        /// </summary>
        void LoadDirectory(string path, bool vieneDeBotones = false)
        {
            try
            {
                // The list is about to be cleared, so these buttons, which depend on the selected
                // item, are hidden until the next item click.
                btnRenombrar.Visible = false;
                btnAvance.Visible = false;
                btnEliminarArchivo.Visible = false;

                listViewArchivos.Items.Clear();

                List<EstructuraSucursal> archivos = selloModelo.obtenerEstructuraSucursal("", path, false);

                if (archivos != null && archivos.Count() > 0)
                {
                    foreach (var archivo in archivos)
                    {
                        ListViewItem item = new ListViewItem(archivo.nombreArchivoCarpeta);

                        item.ImageKey = iconoElemento(archivo.tipoArchivo);

                        item.Tag = archivo.codigo;
                        // Subitems are added in column order: type name, modification date, modify
                        // flag and progress.
                        item.SubItems.Add(archivo.tipoArchivo.ToString());
                        item.SubItems.Add(archivo.fechaModificacion.ToString());
                        // The permiteModificar flag is stored as text, "1" or "0", because the
                        // handlers read it back from the hidden column.
                        item.SubItems.Add(archivo.permiteModificar ? "1" : "0");
                        // Formatted with "N" (two decimals by default, so 50 shows as "50.00").
                        // btnAvance_Click parses this text back with double.Parse.
                        item.SubItems.Add(archivo.porcentaje.ToString("N"));
                        listViewArchivos.Items.Add(item);
                    }
                }

                // The history only grows when the load succeeds, because an exception jumps to the
                // catch block before this point.
                if (!vieneDeBotones)
                {
                    // Count is read before Add, so it becomes the index of the new entry. An empty
                    // history gives index 0, then one entry.
                    directorioActual = directorio.Count();
                    directorio.Add(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps a file type to an image key registered in cargarDirectorios. Any type not listed
        /// here, including Otro, gets "otro".
        /// </summary>
        string iconoElemento(TipoArchivo tipoArchivo)
        {
            string icono = "otro";

            switch (tipoArchivo)
            {
                case TipoArchivo.Carpeta:
                    icono = "carpeta";
                    break;

                case TipoArchivo.Excel:
                    icono = "excel";
                    break;

                case TipoArchivo.Word:
                    icono = "word";
                    break;

                case TipoArchivo.PowerPoint:
                    icono = "powerPoint";
                    break;

                case TipoArchivo.PDF:
                    icono = "pdf";
                    break;

                case TipoArchivo.TXT:
                    icono = "txt";
                    break;

                case TipoArchivo.Imagen:
                    icono = "imagen";
                    break;
            }

            return icono;
        }

        void cargarCombos()
        {
            var sucursales = sucursalModelo.catalogo(true);
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them
            // from the start. SelectedValue then selects the logged-in user's branch.
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = sucursales;
            cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
        }

        /// <summary>
        /// Runs on every expansion. Clearing removes the placeholder and any earlier children, so
        /// the subtree always reflects the current data. Only Carpeta items become nodes, each with
        /// its own placeholder. A folder with no subfolders ends with no children, and its expand
        /// glyph goes away.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            e.Node.Nodes.Clear();

            string codigo = e.Node.Tag.ToString();

            List<EstructuraSucursal> estructura = selloModelo.obtenerEstructuraSucursal("", codigo, false);

            if (estructura != null && estructura.Count() > 0)
            {
                foreach (EstructuraSucursal item in estructura)
                {
                    if (item.tipoArchivo == TipoArchivo.Carpeta)
                    {
                        TreeNode nodo = new TreeNode(item.nombreArchivoCarpeta);
                        nodo.Tag = item.codigo;
                        nodo.Nodes.Add("dummy");

                        e.Node.Nodes.Add(nodo);
                    }
                }
            }
        }

        /// <summary>
        /// Passes false, so choosing a node in the tree appends that folder to the history before
        /// its details are looked up.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadDirectory(e.Node.Tag.ToString(), false);

            if (tvEstructura.SelectedNode != null)
            {
                buscarInformacionSeleccion(tvEstructura.SelectedNode.Tag.ToString());
            }
        }

        /// <summary>
        /// Resets the state first, so a lookup that returns null leaves codigoActual empty and the
        /// upload and add-folder buttons hidden. The one-argument model call returns a single
        /// record.
        /// </summary>
        void buscarInformacionSeleccion(string codigo)
        {
            btnSubirArchivo.Visible = false;
            btnAgregaCarpeta.Visible = false;
            codigoActual = "";
            progressBar1.Value = 0;
            lblProgreso.Text = "";

            EstructuraSucursal informacion = selloModelo.obtenerEstructuraSucursal(codigo);

            if (informacion != null)
            {
                codigoPrincipal = informacion.codigoPrincipal;

                txtRuta.Text = informacion.rutaFisica;

                // Upload and new-folder are offered only inside folders whose record allows
                // additions.
                btnSubirArchivo.Visible = informacion.permiteAgregar;
                btnAgregaCarpeta.Visible = informacion.permiteAgregar;

                codigoActual = codigo;

                // A padre that is non-null and blank marks a root, and a root shows its physical
                // path. A null or non-blank padre builds the name chain instead.
                if (informacion.padre != null && informacion.padre.Trim().Length == 0)
                {
                    txtRutaLogica.Text = informacion.rutaFisica;
                }
                else
                {
                    txtRutaLogica.Text = cargarRutaLogica(informacion.codigo);
                }
            }
        }

        /// <summary>
        /// Loads the whole structure (third argument true) and climbs from the element to its root
        /// by padre codes. For example, C "Docs" with padre B, B "Area" with padre A, and A "Root"
        /// with a blank padre collect [Docs, Area, Root]. That is reversed and joined into
        /// "Root/Area/Docs". The result is "" when the list is empty or the code is not found.
        /// </summary>
        string cargarRutaLogica(string codigo)
        {
            List<string> rutas = new List<string>();

            List<EstructuraSucursal> informacion = selloModelo.obtenerEstructuraSucursal("", "", true);

            bool recalcular = true;

            if (informacion != null && informacion.Count() > 0)
            {
                //Obtenemos el actual:
                var actual = informacion.Where(x => x.codigo == codigo).FirstOrDefault();

                if (actual != null)
                {
                    rutas.Add(actual.nombreArchivoCarpeta);

                    // The loop only runs while the current element has a non-blank padre, so an
                    // element whose padre is blank or null on entry adds no ancestors.
                    while (recalcular && !string.IsNullOrWhiteSpace(actual.padre))
                    {
                        // The walk climbs one parent per pass until it reaches an element whose
                        // padre is blank. Each step looks the parent up by codigo in the full list
                        // loaded above. If padre is non-blank but matches no codigo, actual
                        // becomes null and the walk stops.
                        if (actual.padre.Trim().Length > 0)
                        {
                            actual = informacion.Where(x => x.codigo == actual.padre).FirstOrDefault();

                            if (actual != null)
                            {
                                rutas.Add(actual.nombreArchivoCarpeta);
                            }

                            //Validamos hasta llegar al elemento que no tiene padre.
                            recalcular = actual != null && !string.IsNullOrWhiteSpace(actual.padre);
                        }
                    }
                }

                if (rutas.Count() > 0)
                {
                    // Names are collected from leaf to root, so they are reversed to read from
                    // root to leaf.
                    rutas.Reverse();

                    return string.Join("/", rutas);
                }
            }

            return "";
        }

        /// <summary>
        /// The item Tag holds the element code, and subitem 1 holds the enum name that
        /// LoadDirectory wrote, which is parsed back into a TipoArchivo.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listViewArchivos.SelectedItems.Count > 0)
            {
                string path = listViewArchivos.SelectedItems[0].Tag.ToString();
                TipoArchivo tipoArchivo = Utils.ParseEnum<TipoArchivo>(listViewArchivos.SelectedItems[0].SubItems[1].Text);

                cargarInformacionDobleClic(tipoArchivo, path);
            }
        }

        /// <summary>
        /// A folder code opens that folder: it loads the list, adds it to history, syncs the tree
        /// and refreshes the details. Any other type downloads the file into a local mirror of the
        /// logical path. A folder with a blank code does nothing.
        /// </summary>
        void cargarInformacionDobleClic(TipoArchivo tipoArchivo, string path)
        {
            if (tipoArchivo == TipoArchivo.Carpeta && path != null && path.Trim().Length > 0)
            {
                //Cargar la nueva Ruta:
                LoadDirectory(path);

                //Seleccionamos el TreeView:
                SelectTreeNode(path);

                buscarInformacionSeleccion(path);
            }
            else if (tipoArchivo != TipoArchivo.Carpeta)
            {
                //Cargamos la informacion del archivo:
                EstructuraSucursal informacion = selloModelo.obtenerEstructuraSucursal(path);

                if (informacion != null)
                {
                    // Mirrors the logical path under the local base. For example, "Root/Area"
                    // gives the base, then "\Root/Area\", and the file name is appended below.
                    var rutaInicial = Utils.RUTA_ARCHIVOS_LOCAL + "\\" + txtRutaLogica.Text.TrimEnd('/') + "\\";

                    if (!Directory.Exists(rutaInicial))
                    {
                        Directory.CreateDirectory(rutaInicial);
                    }

                    // rutaFisica is stored relative to the remote base path, so the two are joined
                    // to make the full remote path.
                    var rutaRemoto = Utils.RUTA_ARCHIVOS + informacion.rutaFisica;

                    var seDescargo = descargarArchivo(rutaRemoto, rutaInicial + informacion.nombreArchivoCarpeta);

                    if (seDescargo)
                    {
                        // The local folder path is passed here, not the full file path.
                        Utils.abrirArchivo(rutaInicial);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the transfer completes without error. Any exception, including
        /// session or configuration errors, shows an alert and returns false. The progress handler
        /// uses Invoke to update the controls on the UI thread. A FileProgress of 0.425 sets the
        /// bar to 42 and the label to "Descargando: 42.5%".
        /// </summary>
        bool descargarArchivo(string remoteFilePath, string localFilePath)
        {
            try
            {
                using (var session = new Session())
                {
                    session.FileTransferProgress += (sender, e) =>
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            progressBar1.Value = (int)(e.FileProgress * 100);
                            lblProgreso.Text = $"Descargando: {e.FileProgress * 100:F1}%";
                        }));
                    };

                    session.Open(opcionesSesion());

                    var transferOptions = new TransferOptions
                    {
                        TransferMode = TransferMode.Binary,
                        ResumeSupport = { State = TransferResumeSupportState.Off }
                    };

                    // Passing false leaves the remote file in place. Resume is off, so each
                    // download transfers the whole file.
                    var result = session.GetFiles(remoteFilePath, localFilePath, false, transferOptions);
                    // Check throws on any failed transfer, so execution reaches return true only
                    // after success.
                    result.Check();

                    return true;
                }
            }
            catch (Exception ex)
            {
                Mensajes.alert("Error: " + ex.Message, "Error");
                return false;
            }
        }

        void SelectTreeNode(string path)
        {
            try
            {
                // With a null or empty code the method returns before the existing selection is
                // cleared.
                if (string.IsNullOrEmpty(path)) return;

                // Paso 1: Limpiar selección previa
                tvEstructura.SelectedNode = null;

                // Paso 2: Buscar el nodo en todo el TreeView
                TreeNode nodoEncontrado = BuscarNodoPorPath(tvEstructura.Nodes, path);

                // Only nodes already created by expansion can be found. A folder under a branch
                // that has never been expanded is not found, and the tree is left with no
                // selection.
                if (nodoEncontrado != null)
                {
                    // Paso 3: Expandir todos los nodos padre
                    ExpandirNodosPadre(nodoEncontrado);

                    // Paso 4: Seleccionar y mostrar el nodo
                    tvEstructura.SelectedNode = nodoEncontrado;
                    nodoEncontrado.EnsureVisible();
                }
            }
            catch (Exception ex)
            {
                // Errors here are only written to the console, so a failed tree sync does not
                // interrupt navigation.
                Console.WriteLine($"Error al seleccionar nodo: {ex.Message}");
            }
        }

        // Método recursivo para buscar nodo por path en todo el árbol
        private TreeNode BuscarNodoPorPath(TreeNodeCollection nodes, string targetPath)
        {
            // Depth-first, pre-order search that returns the first node whose Tag matches.
            // Placeholder nodes have a null Tag, so they are skipped.
            foreach (TreeNode node in nodes)
            {
                // Verificar si este nodo coincide
                if (node.Tag != null && node.Tag.ToString() == targetPath)
                {
                    return node;
                }

                // Buscar en los hijos recursivamente
                if (node.Nodes.Count > 0)
                {
                    TreeNode found = BuscarNodoPorPath(node.Nodes, targetPath);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        // Método para expandir todos los nodos padre hasta llegar al nodo seleccionado
        private void ExpandirNodosPadre(TreeNode node)
        {
            // Starts at the parent, so the found node itself is not expanded. Only its collapsed
            // ancestors are, up to the root.
            TreeNode currentNode = node.Parent;

            while (currentNode != null)
            {
                if (!currentNode.IsExpanded)
                {
                    currentNode.Expand();
                }
                currentNode = currentNode.Parent;
            }
        }

        /// <summary>
        /// Picks one local file and uploads it to the current folder under a generated name: an
        /// adjusted 18-digit number plus the original extension. If that succeeds, it saves a
        /// record pointing at the uploaded name. The record's own codigo is a second generated
        /// number, separate from the remote file name.
        /// </summary>
        private void btnSubir_ClickAsync(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Seleccione un archivo";
                openFileDialog.Filter = "Todos los archivos (*.*)|*.*"; // Filtros opcionales
                openFileDialog.FilterIndex = 1;
                openFileDialog.Multiselect = false; // Un solo archivo

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;
                    string fileName = Path.GetFileName(filePath); // Solo el nombre (sin ruta)

                    try
                    {
                        var codigo = Utils.GenerarNumeroUnico18Digitos();
                        codigo = Utils.ajustarId(codigo) + Path.GetExtension(fileName);

                        // The record is saved only when the upload returns true. A failed upload
                        // leaves the structure unchanged.
                        var carga = UploadFileAsync(filePath, codigo);

                        if (carga)
                        {
                            // The current folder's record is read again, so the new element takes
                            // its nivel and uses its codigo as padre.
                            var folderReferenceCode = selloModelo.obtenerEstructuraSucursal(codigoActual);

                            var tipo = obtenerTipoArchivo(fileName);

                            // For example, txtRuta "/r/a/" and the name "123.pdf" give
                            // "/r/a/123.pdf/". The trim below turns that into "/r/a/123.pdf" for
                            // file types.
                            var rutaPadre = txtRuta.Text.TrimEnd('/') + "/" + codigo + "/";

                            if (tipo != TipoArchivo.Carpeta)
                            {
                                rutaPadre = rutaPadre.TrimEnd('/');
                            }

                            var carpeta = new EstructuraSucursal()
                            {
                                codigo = Utils.GenerarNumeroUnico18Digitos(),
                                nombreArchivoCarpeta = fileName,
                                nivel = folderReferenceCode.nivel,
                                padre = folderReferenceCode.codigo,
                                rutaFisica = rutaPadre,
                                usuarioCreacion = UsuarioLoginCache.username,
                                fechaCreacion = DateTime.Now,
                                usuarioModificacion = UsuarioLoginCache.username,
                                fechaModificacion = DateTime.Now,
                                tipoArchivo = tipo,
                                permiteAgregar = tipo == TipoArchivo.Carpeta,
                                codigoPrincipal = codigoPrincipal,
                                permiteModificar = tipo != TipoArchivo.Carpeta,
                            };

                            guardarCarpeta(carpeta);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Error al leer el archivo: {ex.Message}",
                                      "Error",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Classifies by lower-cased extension, so "Informe.DOCX" becomes ".docx" and maps to Word.
        /// A name with no extension, or an unlisted one, maps to Otro.
        /// </summary>
        TipoArchivo obtenerTipoArchivo(string fileName)
        {
            var tipo = TipoArchivo.Otro;

            string extension = Path.GetExtension(fileName);

            switch (extension.ToLower())
            {
                case ".xlsx":
                case ".xls":
                    tipo = TipoArchivo.Excel;
                    break;

                case ".docx":
                case ".doc":
                    tipo = TipoArchivo.Word;
                    break;

                case ".pptx":
                case ".ppt":
                    tipo = TipoArchivo.PowerPoint;
                    break;

                case ".pdf":
                    tipo = TipoArchivo.PDF;
                    break;

                case ".txt":
                    tipo = TipoArchivo.TXT;
                    break;

                case ".png":
                case ".jpg":
                case ".jpeg":
                    tipo = TipoArchivo.Imagen;
                    break;
            }

            return tipo;
        }

        /// <summary>
        /// Runs the upload on the caller's thread and returns true when Check passes. Any exception
        /// is only logged to the console and gives false, so the caller skips saving. The progress
        /// label is updated on the UI thread the same way as in descargarArchivo.
        /// </summary>
        bool UploadFileAsync(string localFilePath, string fileName)
        {
            try
            {
                using (var session = new Session())
                {
                    session.FileTransferProgress += (sender, e) =>
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            progressBar1.Value = (int)(e.FileProgress * 100);
                            lblProgreso.Text = $"Subiendo: {e.FileProgress * 100:F1}%";
                        }));
                    };

                    session.Open(opcionesSesion());

                    // FilePermissions null and PreserveTimestamp false leave the permissions and
                    // modification time of the remote file to the server.
                    var transferOptions = new TransferOptions
                    {
                        TransferMode = TransferMode.Binary,
                        FilePermissions = null,
                        PreserveTimestamp = false,
                        ResumeSupport = { State = TransferResumeSupportState.Off }
                    };

                    // fileName is the generated name, so the remote file is stored under the
                    // current folder's physical path with that name, not the user's original name.
                    var remotePath = Utils.RUTA_ARCHIVOS + txtRuta.Text.TrimEnd('/') + "/" + fileName;

                    var result = session.PutFiles(localFilePath, remotePath, false, transferOptions);
                    result.Check();

                    // Check has already thrown on failure, so this loop only logs each transfer's
                    // outcome to the console.
                    foreach (TransferEventArgs transfer in result.Transfers)
                    {
                        if (transfer.Error == null)
                        {
                            Console.WriteLine("Subida exitosa: " + transfer.FileName);
                        }
                        else
                        {
                            Console.WriteLine($"Error en {transfer.FileName}: {transfer.Error.Message}");
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error general: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Asks for a folder name; a blank answer cancels. It then creates a remote directory named
        /// after a new code under the current physical path and saves a Carpeta record at nivel +
        /// 1. Here the record codigo matches the remote directory name. For example, txtRuta
        /// "/r/a/" with code X gives rutaFisica "/r/a/X/".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmNombreCarpetaArchivo a = new frmNombreCarpetaArchivo();
            string res = a.inicializar("", this);

            if (res.Trim().Length > 0)
            {
                var folderReferenceCode = selloModelo.obtenerEstructuraSucursal(codigoActual);

                if (folderReferenceCode != null)
                {
                    try
                    {
                        using (var session = new Session())
                        {
                            // Conectar al servidor SFTP
                            session.Open(opcionesSesion());

                            //Agregamos la carpeta nueva:
                            var codigo = Utils.GenerarNumeroUnico18Digitos();
                            codigo = Utils.ajustarId(codigo);

                            //Crear la carpeta nueva en el servidor:
                            crearEstructura(session, Utils.RUTA_ARCHIVOS + txtRuta.Text.TrimEnd('/') + "/" + codigo + "/");

                            EstructuraSucursal carpeta = new EstructuraSucursal()
                            {
                                codigo = codigo,
                                nombreArchivoCarpeta = res,
                                nivel = folderReferenceCode.nivel + 1,
                                padre = folderReferenceCode.codigo,
                                rutaFisica = txtRuta.Text.TrimEnd('/') + "/" + codigo + "/",
                                usuarioCreacion = UsuarioLoginCache.username,
                                fechaCreacion = DateTime.Now,
                                usuarioModificacion = UsuarioLoginCache.username,
                                fechaModificacion = DateTime.Now,
                                tipoArchivo = TipoArchivo.Carpeta,
                                permiteAgregar = true,
                                codigoPrincipal = codigoPrincipal,
                                permiteModificar = true,
                            };

                            guardarCarpeta(carpeta);
                        }
                    }
                    catch (Exception ex)
                    {
                        Mensajes.alert("Error: " + ex.Message, "Error");
                    }
                }
                else
                {
                    // This branch is reached when codigoActual is empty or does not match a
                    // record, for example before any folder has been selected.
                    Mensajes.alert("No se encontró información de la carpeta actual, codigo:'" + codigoActual + "'.", this.Text);
                }
            }
        }

        /// <summary>
        /// modificar true sends an update and renames the selected row only if it succeeds, so a
        /// row must be selected. Otherwise it inserts a record and reloads codigoActual. That
        /// reload runs without the history flag, so the current folder is appended to the history
        /// again.
        /// </summary>
        void guardarCarpeta(EstructuraSucursal carpeta, bool modificar = false)
        {
            if (modificar)
            {
                var res = selloModelo.actualizarEstructuraSucursal(carpeta);

                if (res)
                {
                    listViewArchivos.SelectedItems[0].SubItems[0].Text = carpeta.nombreArchivoCarpeta;
                }
            }
            else
            {
                var res = selloModelo.guardarEstructuraSucursal(carpeta);

                if (res != null)
                {
                    LoadDirectory(codigoActual);
                }
            }
        }

        /// <summary>
        /// Creates only the last level of remotePath and returns early if the path already exists.
        /// For "/r/a/X/" the last '/' is the final character, so parent is "/r/a/X", which differs
        /// from the input, and creation goes ahead. A path with no '/' makes Substring throw.
        /// </summary>
        private void crearEstructura(Session session, string remotePath)
        {
            if (session.FileExists(remotePath)) return; // Ya existe

            string parent = remotePath.Substring(0, remotePath.LastIndexOf('/'));

            if (!string.IsNullOrEmpty(parent) && parent != remotePath)
            {
                try
                {
                    session.CreateDirectory(remotePath);
                }
                catch (SessionRemoteException ex)
                {
                    // A remote error whose message contains "already exists" is treated as
                    // success, so creating the same folder twice is not an error. Any other remote
                    // failure is wrapped and rethrown to the folder-creation click handler.
                    if (!ex.Message.Contains("already exists"))
                        throw new Exception($"Error creando {remotePath}: {ex.Message}", ex);
                }
            }
        }

        /// <summary>
        /// Builds the SFTP options from five app settings on every call, including the host key
        /// fingerprint that is checked when the session opens. A missing or non-numeric port
        /// setting makes int.Parse throw, and each caller's catch block handles it.
        /// </summary>
        SessionOptions opcionesSesion()
        {
            var sessionOptions = new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = System.Configuration.ConfigurationManager.AppSettings["servidorSftp"],
                UserName = System.Configuration.ConfigurationManager.AppSettings["usuarioSftp"],
                Password = System.Configuration.ConfigurationManager.AppSettings["passwordSftp"],
                SshHostKeyFingerprint = System.Configuration.ConfigurationManager.AppSettings["huellaSftp"],
                PortNumber = int.Parse(System.Configuration.ConfigurationManager.AppSettings["puertoSftp"])
            };

            return sessionOptions;
        }

        /// <summary>
        /// Does nothing at index 0 or -1. Otherwise it moves back one entry and reloads it with the
        /// history flag set, so the list is not changed. With [A,B,C] at index 2 it loads B and
        /// stays at index 1. The tree selection is not synced.
        /// </summary>
        private void btnAnterior_Click(object sender, EventArgs e)
        {
            //No puede ser menor al 0:
            if (directorioActual <= 0)
            {
                return;
            }

            directorioActual--;
            string direccion = directorio[directorioActual];

            if (direccion.Trim().Length > 0)
            {
                LoadDirectory(direccion, true);
                buscarInformacionSeleccion(direccion);
            }
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            //No puede pasar del último:
            if (directorioActual == directorio.Count() - 1)
            {
                return;
            }

            directorioActual++;
            string direccion = directorio[directorioActual];

            if (direccion.Trim().Length > 0)
            {
                LoadDirectory(direccion, true);
                buscarInformacionSeleccion(direccion);
            }
        }

        /// <summary>
        /// Queries the model on every text change. Blank text only clears the results. The search
        /// is limited to codigoPrincipal, and each row's fields follow the hidden column order set
        /// in cargarDirectorios.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            listFiltro.Items.Clear();

            if (txtFiltro.Text.Trim().Length == 0)
            {
                return;
            }

            List<EstructuraSucursal> elementos = selloModelo.filtroEstructuraSucursal(txtFiltro.Text.Trim(), codigoPrincipal);

            if (elementos != null && elementos.Count() > 0)
            {
                listFiltro.Items.AddRange(
                    elementos.Select(c => new ListViewItem(new string[] {
                    c.codigo,
                    c.nombreArchivoCarpeta,
                    c.tipoArchivo.ToString(),
                    c.padre
                })).ToArray());
            }
        }

        /// <summary>
        /// A folder result opens that folder. A file result opens its parent folder (column 3)
        /// instead of downloading the file, so the file appears in context.
        /// </summary>
        private void listFiltro_DoubleClick(object sender, EventArgs e)
        {
            if (listFiltro.SelectedItems.Count > 0)
            {
                string path = listFiltro.SelectedItems[0].SubItems[0].Text;
                TipoArchivo tipoArchivo = Utils.ParseEnum<TipoArchivo>(listFiltro.SelectedItems[0].SubItems[2].Text);

                if (tipoArchivo != TipoArchivo.Carpeta)
                {
                    path = listFiltro.SelectedItems[0].SubItems[3].Text;
                    tipoArchivo = TipoArchivo.Carpeta;
                }

                cargarInformacionDobleClic(tipoArchivo, path);
            }
        }

        /// <summary>
        /// Refuses items whose hidden flag is "0". It opens the name dialog with the current name
        /// and sends a partial record with only the code, new name and user. Only the stored name
        /// changes; the remote path, which is based on the code, is not sent.
        /// </summary>
        private void btnRenombrar_Click(object sender, EventArgs e)
        {
            if (listViewArchivos.SelectedItems.Count > 0)
            {
                if (listViewArchivos.SelectedItems[0].SubItems[3].Text.Equals("0"))
                {
                    Mensajes.alert("El elemento no permite modificaciones.", this.Text);
                    return;
                }

                frmNombreCarpetaArchivo a = new frmNombreCarpetaArchivo();
                string res = a.inicializar(listViewArchivos.SelectedItems[0].Text, this);

                if (res.Trim().Length > 0)
                {
                    var codigo = listViewArchivos.SelectedItems[0].Tag.ToString();

                    if (codigo != null)
                    {
                        EstructuraSucursal carpeta = new EstructuraSucursal()
                        {
                            codigo = codigo,
                            nombreArchivoCarpeta = res,
                            usuarioModificacion = UsuarioLoginCache.username,
                        };

                        guardarCarpeta(carpeta, true);
                    }
                    else
                    {
                        Mensajes.alert("No se encontró información de la carpeta actual, codigo:'" + codigoActual + "'.", this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Rename and delete follow the hidden modify flag of the selected row. Progress is offered
        /// for every non-folder type. With no selection all three stay hidden.
        /// </summary>
        private void listViewArchivos_Click(object sender, EventArgs e)
        {
            btnRenombrar.Visible = false;
            btnAvance.Visible = false;
            btnEliminarArchivo.Visible = false;

            if (listViewArchivos.SelectedItems.Count > 0)
            {
                btnRenombrar.Visible = listViewArchivos.SelectedItems[0].SubItems[3].Text.Equals("1");
                btnEliminarArchivo.Visible = listViewArchivos.SelectedItems[0].SubItems[3].Text.Equals("1");
                btnAvance.Visible = Utils.ParseEnum<TipoArchivo>(listViewArchivos.SelectedItems[0].SubItems[1].Text) != TipoArchivo.Carpeta;
            }
        }

        /// <summary>
        /// Folders are refused. The dialog opens with the current progress parsed from column 4,
        /// and an answer that does not parse as a double is ignored. If the update succeeds, the
        /// cell is rewritten with "N", so an answer of 75 shows as "75.00".
        /// </summary>
        private void btnAvance_Click(object sender, EventArgs e)
        {
            if (listViewArchivos.SelectedItems.Count > 0)
            {
                if (Utils.ParseEnum<TipoArchivo>(listViewArchivos.SelectedItems[0].SubItems[1].Text) == TipoArchivo.Carpeta)
                {
                    Mensajes.alert("El elemento no permite agregar el progreso.", this.Text);
                    return;
                }

                frmNombreCarpetaArchivo a = new frmNombreCarpetaArchivo();
                string res = a.inicializar(double.Parse(listViewArchivos.SelectedItems[0].SubItems[4].Text), this);

                if (res.Trim().Length > 0 && double.TryParse(res.Trim(), out double porcentaje))
                {
                    var codigo = listViewArchivos.SelectedItems[0].Tag.ToString();

                    if (codigo != null)
                    {
                        EstructuraSucursal carpeta = new EstructuraSucursal()
                        {
                            codigo = codigo,
                            usuarioModificacion = UsuarioLoginCache.username,
                            porcentaje = porcentaje,
                        };

                        var avanceActualizo = selloModelo.actualizarEstructuraAvance(carpeta);

                        if (avanceActualizo)
                        {
                            listViewArchivos.SelectedItems[0].SubItems[4].Text = carpeta.porcentaje.ToString("N");
                        }
                    }
                    else
                    {
                        Mensajes.alert("No se encontró información de la carpeta actual, codigo:'" + codigoActual + "'.", this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Refuses items whose flag is "0" and asks for confirmation first. If the model call
        /// returns true, the row is removed from the list. No SFTP request is made here; only the
        /// record is sent to the model.
        /// </summary>
        private void btnEliminarArchivo_Click(object sender, EventArgs e)
        {
            if (listViewArchivos.SelectedItems.Count > 0)
            {
                if (listViewArchivos.SelectedItems[0].SubItems[3].Text.Equals("0"))
                {
                    Mensajes.alert("El elemento no permite modificaciones.", this.Text);
                    return;
                }

                if (MessageBox.Show("¿Confirma que desea eliminar el elemento seleccionado '" + listViewArchivos.SelectedItems[0].SubItems[0].Text + "'?.",
                    "Confirmación de Acción", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                var codigo = listViewArchivos.SelectedItems[0].Tag.ToString();

                if (codigo != null)
                {
                    EstructuraSucursal carpeta = new EstructuraSucursal()
                    {
                        codigo = codigo,
                        usuarioModificacion = UsuarioLoginCache.username,
                    };

                    var elemento = selloModelo.actualizarEstructuraEliminar(carpeta);

                    if (elemento)
                    {
                        listViewArchivos.SelectedItems[0].Remove();
                    }
                }
                else
                {
                    Mensajes.alert("No se encontró información de la carpeta actual, codigo:'" + codigoActual + "'.", this.Text);
                }
            }
        }
    }
}
