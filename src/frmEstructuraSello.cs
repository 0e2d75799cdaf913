/*
 * A Windows form that lets a user pick a branch and a year, then builds a matching folder tree on
 * an SFTP server and records each folder through the seal model. Folder templates come from
 * selloModelo.obtenerEstructura, keyed by a parent code, with "" giving the roots. The same
 * lookups feed the browsing tree on the left and the list on the right. Generation first builds a
 * list of records in parent-before-child order: branch, then year, then two template levels. It
 * then stamps audit fields and creates and saves each folder in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using WinSCP;
using Common.ValueObjects;
using Presentation.Properties;

namespace Presentation.Formularios
{
    public class frmEstructuraSello : Form
    {
        private FlowLayoutPanel layoutBotones;
        private Panel panel2;
        private ComboBox cboSucursal;
        private Label lblSucursal;
        private Button btnGenerarEstructura;
        private TreeView treeView1;
        private ListView listView1;
        private Label lblAnio;
        private ComboBox cboAnio;
        private ImageList imageList1;
        /// <summary>
        /// Shared by generation and browsing. Every template lookup and every record save goes
        /// through this instance.
        /// </summary>
        private SelloModelo selloModelo = new SelloModelo();
        private SucursalModelo sucursalModelo = new SucursalModelo();
        private System.ComponentModel.IContainer components = null;

        public frmEstructuraSello()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The session options are built before the try block. A missing or non-numeric puertoSftp
        /// therefore makes int.Parse throw out to the click handler instead of reaching the console
        /// catch below.
        /// </summary>
        private void generarEstructura(string sucursal, string anio)
        {
            SessionOptions sessionOptions = new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = System.Configuration.ConfigurationManager.AppSettings["servidorSftp"],
                UserName = System.Configuration.ConfigurationManager.AppSettings["usuarioSftp"],
                Password = System.Configuration.ConfigurationManager.AppSettings["passwordSftp"],
                SshHostKeyFingerprint = System.Configuration.ConfigurationManager.AppSettings["huellaSftp"],
                PortNumber = int.Parse(System.Configuration.ConfigurationManager.AppSettings["puertoSftp"])
            };

            List<EstructuraSucursal> estructuras = new List<EstructuraSucursal>();
                using (Session session = new Session())
                {
                    try
                    {
                        // codigo identifies the branch root and becomes codigoPrincipal of every
                        // record in this run. codigoAnio is the parent of all level-1 records.
                        string codigo = Utils.GenerarNumeroUnico18Digitos() + "_CP000";
                        string codigoAnio = Utils.GenerarNumeroUnico18Digitos() + "_CP001";
                        string codigoNivel1 = "";
                        string codigoPadreSecundario = "";


                        session.Open(sessionOptions);

                        string path = "";

                        //Nivel 0 sucursal
                        path = sucursal + "/";

                        // The root record has nivel -1 and an empty padre, which marks it as the
                        // top of the tree.
                        estructuras.Add(new EstructuraSucursal
                        {
                            codigo = codigo,
                            nombreArchivoCarpeta = sucursal,
                            nivel = -1,
                            padre = "",
                            rutaFisica = path,
                            tipoArchivo = TipoArchivo.DIRECTORIO,
                            permiteAgregar = false,
                            codigoPrincipal = codigo
                        });

                        //Nivel 1 año
                        path = sucursal + "/" + anio +"/";
                        // Checked before anything is created. If the year folder already exists,
                        // the loop below still walks every directory but skips saving records.
                        bool anioExistente = session.FileExists(Utils.RUTA_ARCHIVOS + path);

                        estructuras.Add(new EstructuraSucursal
                        {
                            codigo = codigoAnio,
                            nombreArchivoCarpeta = anio,
                            nivel = 0,
                            padre = codigo,
                            rutaFisica = path,
                            tipoArchivo = TipoArchivo.DIRECTORIO,
                            permiteAgregar = false,
                            codigoPrincipal = codigo
                        });

                        // Both counters run across the whole year rather than per parent. For
                        // example, two level-1 folders with three children each get consecutivo 1
                        // and 2, and their children get 1 through 6.
                        string pthNivel1 = "";
                        string pthNivel2 = "";
                        int contadorConsecutivoRegistros = 0;
                        int contadorConsecutivoSubRegistros = 0;

                        //Primer nivel 
                        List<EstructuraCarpetas> nivel1 = selloModelo.obtenerEstructura("");
                        // The template's first level only groups folders and never becomes a
                        // record itself. Its children become nivel 1 records, and their children
                        // become nivel 2.
                        if(nivel1 != null && nivel1.Count() > 0)
                        {
                            foreach (EstructuraCarpetas nivel1Carpeta in nivel1)
                            {
                                //Segundo nivel
                                List<EstructuraCarpetas> nivel2 = selloModelo.obtenerEstructura(nivel1Carpeta.codigo);
                                if (nivel2 != null && nivel2.Count() > 0)
                                {
                                    foreach (EstructuraCarpetas nivel2Carpeta in nivel2)
                                    {
                                        // Remote folders are named by template code, not display
                                        // name; the name goes to nombreArchivoCarpeta. For
                                        // example, branch ABC, year 2026 and code X give
                                        // "ABC/2026/X/".
                                        pthNivel1 = path + nivel2Carpeta.codigo + "/";
                                        // The fresh unique prefix keeps record codes distinct even
                                        // when the same template code is generated for another
                                        // branch or year.
                                        codigoNivel1 = Utils.GenerarNumeroUnico18Digitos() + "_" + nivel2Carpeta.codigo;
                                        estructuras.Add(new EstructuraSucursal
                                        {
                                            codigo = codigoNivel1,
                                            nombreArchivoCarpeta = nivel2Carpeta.nombreCarpeta,
                                            nivel = 1,
                                            padre = codigoAnio,
                                            rutaFisica = pthNivel1,
                                            consecutivo = ++contadorConsecutivoRegistros,
                                            tipoArchivo = TipoArchivo.DIRECTORIO,
                                            permiteAgregar = nivel2Carpeta.permiteAgregar,
                                            codigoPrincipal = codigo,
                                            permiteModificar = nivel2Carpeta.permiteModificar
                                        });

                                        //Tercer nivel
                                        List<EstructuraCarpetas> nivel3 = selloModelo.obtenerEstructura(nivel2Carpeta.codigo);
                                        if (nivel3 != null && nivel3.Count() > 0)
                                        {
                                            foreach (EstructuraCarpetas nivel3Carpeta in nivel3)
                                            {
                                                codigoPadreSecundario = Utils.GenerarNumeroUnico18Digitos() + "_" + nivel3Carpeta.codigo;
                                                // Unlike the other levels, this path has no trailing
                                                // slash.
                                                pthNivel2 = pthNivel1 + nivel3Carpeta.codigo;
                                                estructuras.Add(new EstructuraSucursal
                                                {
                                                    codigo = codigoPadreSecundario,
                                                    nombreArchivoCarpeta = nivel3Carpeta.nombreCarpeta,
                                                    nivel = 2,
                                                    padre = codigoNivel1,
                                                    rutaFisica = pthNivel2,
                                                    consecutivo = ++contadorConsecutivoSubRegistros,
                                                    tipoArchivo = TipoArchivo.DIRECTORIO,
                                                    permiteAgregar = nivel3Carpeta.permiteAgregar,
                                                    codigoPrincipal = codigo,
                                                    permiteModificar = nivel3Carpeta.permiteModificar
                                                });
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        // DateTime.Now is read separately for each field, so creation and
                        // modification stamps can differ by a few ticks.
                        estructuras.ForEach(x =>
                        {
                            x.usuarioCreacion = UsuarioLoginCache.username;
                            x.fechaCreacion = DateTime.Now;
                            x.usuarioModificacion = UsuarioLoginCache.username;
                            x.fechaModificacion = DateTime.Now;
                        });

                        //Crear y guardar carpetas
                        if (estructuras.Count() > 0)
                        {
                            // Each folder is created on the server and then saved right away, unless
                            // the year was generated before, whose records are already saved. If a
                            // creation throws, the loop stops: folders already handled stay
                            // created and saved, and the rest are neither.
                            foreach (EstructuraSucursal carpeta in estructuras)
                            {
                                // Parents are always earlier in the list than their children. This
                                // matters because crearEstructura makes one directory at a time
                                // and never creates missing parents.
                                crearEstructura(session, Utils.RUTA_ARCHIVOS + carpeta.rutaFisica);
                                if (!anioExistente)
                                    guardarCarpeta(carpeta);
                            }

                        }

                }
                    catch (Exception ex)
                    {
                        // Failures while opening the session, looking up templates, creating
                        // folders or saving records are only written to the console. The user sees
                        // no message.
                        Console.WriteLine($"❌ Error: {ex.Message}");
                    }
                }
        }

        /// <summary>
        /// Persists a single record through the seal model.
        /// </summary>
        private void guardarCarpeta(EstructuraSucursal carpeta)
        {
            EstructuraSucursal respuesta = selloModelo.guardarEstructuraSucursal(carpeta);
            if (respuesta != null)
            {

            }
        }

        /// <summary>
        /// Returns at once for existing paths, which makes rerunning a generation over an existing
        /// year harmless on the server side. With a trailing slash, as in "root/ABC/", the parent
        /// is the same path without the slash. A path starting with "/" and having no other slash,
        /// such as "/ABC", yields an empty parent and is skipped.
        /// </summary>
        private void crearEstructura(Session session,string remotePath)
        {
            if (session.FileExists(remotePath))
                return;

            // Obtener la ruta del padre
            string parentPath = remotePath.Substring(0, remotePath.LastIndexOf('/'));

            if (parentPath.Length > 0 && parentPath != remotePath)
            {
                try
                {
                    session.CreateDirectory(remotePath);
                }
                catch (SessionRemoteException ex)
                {
                    // An "already exists" error is tolerated, so a directory appearing between the
                    // check and the create does not stop the run. Any other remote error is
                    // wrapped and rethrown, which ends the creation loop in generarEstructura.
                    if (!ex.Message.Contains("already exists"))
                        throw new Exception($"Error creando {remotePath}: {ex.Message}", ex);
                }
            }
        }

        private void btnGenerarEstructura_Click_1(object sender, EventArgs e)
        {
            // A value of -1 is treated as no branch chosen. The value is parsed as long because
            // ValueMember is idSucursal.
            if (cboSucursal.SelectedValue == null || long.Parse(cboSucursal.SelectedValue.ToString()) == -1) 
            {
                Mensajes.alert("Favor de seleccionar una sucursal.", this.Text);
                return; 
            }

            // The branch's abreviatura, not its id or description, becomes the top remote folder
            // name.
            Sucursal sucursal = sucursalModelo.sucursalPorId(long.Parse(cboSucursal.SelectedValue.ToString()));
            if (sucursal == null)
            {
                Mensajes.alert("No se encontró abreviatura de la sucursal.", this.Text);
                return;
            }

            // cboAnio is a drop-down list, so its Text is empty until one of the listed years is
            // selected.
            if (string.IsNullOrEmpty(cboAnio.Text))
            {
                Mensajes.alert("Favor de seleccionar un año.", this.Text);
                return;
            }

            generarEstructura(sucursal.abreviatura, cboAnio.Text);
        }

        /// <summary>
        /// Images and root nodes are set up before the combos are bound.
        /// </summary>
        private void frmEstructuraSello_Load(object sender, EventArgs e)
        {
            cargarDirectorios();
            cargarCombos();
        }

        /// <summary>
        /// Sets up a single-column details view. The image list is shown at its 16x16 ImageSize, so
        /// the 24x24 resources are scaled down; ImageKey values refer to the keys added here.
        /// </summary>
        private void cargarDirectorios()
        {
            listView1.View = View.Details;
            listView1.Columns.Add("Nombre", 400);

            imageList1.Images.Add("carpeta", Presentation.Properties.Resources.carpeta24x24);  
            imageList1.Images.Add("excel", Presentation.Properties.Resources.excel24x24);
            imageList1.Images.Add("word", Presentation.Properties.Resources.word24x24);
            imageList1.Images.Add("powerPoint", Presentation.Properties.Resources.powerPoint24x24);
            imageList1.Images.Add("pdf", Presentation.Properties.Resources.pdf24x24);
            imageList1.Images.Add("txt", Presentation.Properties.Resources.txt24x24);
            imageList1.Images.Add("imagen", Presentation.Properties.Resources.imagen24x24);
            imageList1.Images.Add("otro", Presentation.Properties.Resources.archivo24x24);

            listView1.SmallImageList = imageList1;

            LoadDrives();
        }
        /// <summary>
        /// Root nodes carry the template code in Tag. The "dummy" child only provides the expand
        /// glyph and is cleared in treeView1_BeforeExpand.
        /// </summary>
        private void LoadDrives()
        {
            treeView1.Nodes.Clear();

            // Rutas del sistema
            List<EstructuraCarpetas> carpetas = selloModelo.obtenerEstructura("");
            if(carpetas != null && carpetas.Count() > 0)
            {
                foreach (EstructuraCarpetas carpeta in carpetas)
                {
                    TreeNode node = new TreeNode(carpeta.nombreCarpeta);
                    node.Tag = carpeta.codigo;
                    node.Nodes.Add("dummy"); // Para habilitar expandir
                    treeView1.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// The argument is the selected node's Tag, used as the parent code for the lookup. Any
        /// error is shown in a message box instead of propagating.
        /// </summary>
        private void LoadDirectory(string path)
        {
            try
            {
                listView1.Items.Clear();

                List<EstructuraCarpetas> carpetas = selloModelo.obtenerEstructura(path);
                if (carpetas != null && carpetas.Count() > 0)
                {
                    foreach (EstructuraCarpetas carpeta in carpetas)
                    {
                        ListViewItem item = new ListViewItem(carpeta.nombreCarpeta);
                        item.ImageKey = "carpeta";
                        item.Tag = carpeta.codigo;
                        listView1.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar: " + ex.Message);
            }
        }


        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the binding uses them as soon
        /// as it is attached.
        /// </summary>
        private void cargarCombos()
        {
            IEnumerable<Sucursal> sucursales = this.sucursalModelo.catalogo(true);
            this.cboSucursal.DisplayMember = "descripcion";
            this.cboSucursal.ValueMember = "idSucursal";
            this.cboSucursal.DataSource = sucursales;

            // This only selects an item when the current year is one of the listed items.
            // Otherwise the empty-year check in the click handler catches it.
            cboAnio.SelectedItem = DateTime.Now.Year.ToString();
        }
        /// <summary>
        /// Clearing first removes the dummy node and any earlier children, so each expansion
        /// reloads from scratch.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            e.Node.Nodes.Clear();
            string path = e.Node.Tag.ToString();

            // Cargar directorios dentro del nodo

            try
            {
                // Lists local directories under the Tag. Any exception here is swallowed so the
                // model children below still load. Nodes added this way carry a full local path in
                // Tag, and that path later feeds obtenerEstructura and LoadDirectory.
                foreach (var dir in Directory.GetDirectories(path))
                {
                    TreeNode node = new TreeNode(System.IO.Path.GetFileName(dir));
                    node.Tag = dir;
                    node.Nodes.Add("dummy");
                    e.Node.Nodes.Add(node);
                }
            }
            catch { }

            // Model children keyed by the same Tag are appended after any local directories.
            List<EstructuraCarpetas> carpetas = selloModelo.obtenerEstructura(path);
            if (carpetas != null && carpetas.Count() > 0)
            {
                foreach (EstructuraCarpetas carpeta in carpetas)
                {
                    TreeNode node = new TreeNode(carpeta.nombreCarpeta);
                    node.Tag = carpeta.codigo;
                    node.Nodes.Add("dummy"); // Para habilitar expandir
                    e.Node.Nodes.Add(node);
                }
            }
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The list on the right shows the children of whichever node was selected.
            LoadDirectory(e.Node.Tag.ToString());
        }
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
        }
        private void SelectTreeNode(string path)
        {
        }


 
        /// <summary>
        /// Disposes the designer's component container, which owns imageList1.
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
        /// Designer layout. Besides placing the controls, it wires the Click, BeforeExpand,
        /// AfterSelect, DoubleClick and Load handlers and fills cboAnio with a fixed list of years.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEstructuraSello));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAnio = new System.Windows.Forms.Label();
            this.cboAnio = new System.Windows.Forms.ComboBox();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.btnGenerarEstructura = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.btnGenerarEstructura);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(965, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblAnio);
            this.panel2.Controls.Add(this.cboAnio);
            this.panel2.Controls.Add(this.lblSucursal);
            this.panel2.Controls.Add(this.cboSucursal);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 39);
            this.panel2.TabIndex = 135;
            // 
            // lblAnio
            // 
            this.lblAnio.AutoSize = true;
            this.lblAnio.BackColor = System.Drawing.Color.Transparent;
            this.lblAnio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnio.Location = new System.Drawing.Point(268, 12);
            this.lblAnio.Name = "lblAnio";
            this.lblAnio.Size = new System.Drawing.Size(41, 20);
            this.lblAnio.TabIndex = 128;
            this.lblAnio.Text = "Año";
            // 
            // cboAnio
            // 
            this.cboAnio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAnio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboAnio.FormattingEnabled = true;
            this.cboAnio.Items.AddRange(new object[] {
            "2026",
            "2027",
            "2028",
            "2029",
            "2030"});
            this.cboAnio.Location = new System.Drawing.Point(315, 9);
            this.cboAnio.Name = "cboAnio";
            this.cboAnio.Size = new System.Drawing.Size(76, 24);
            this.cboAnio.TabIndex = 127;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSucursal.Location = new System.Drawing.Point(7, 9);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(79, 20);
            this.lblSucursal.TabIndex = 126;
            this.lblSucursal.Text = "Sucursal";
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(92, 8);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(170, 24);
            this.cboSucursal.TabIndex = 12;
            // 
            // btnGenerarEstructura
            // 
            this.btnGenerarEstructura.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerarEstructura.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGenerarEstructura.Image = ((System.Drawing.Image)(resources.GetObject("btnGenerarEstructura.Image")));
            this.btnGenerarEstructura.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerarEstructura.Location = new System.Drawing.Point(410, 3);
            this.btnGenerarEstructura.Name = "btnGenerarEstructura";
            this.btnGenerarEstructura.Size = new System.Drawing.Size(194, 39);
            this.btnGenerarEstructura.TabIndex = 137;
            this.btnGenerarEstructura.TabStop = false;
            this.btnGenerarEstructura.Text = "Generar estructura";
            this.btnGenerarEstructura.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerarEstructura.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGenerarEstructura.UseVisualStyleBackColor = true;
            this.btnGenerarEstructura.Click += new System.EventHandler(this.btnGenerarEstructura_Click_1);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.Location = new System.Drawing.Point(0, 45);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(374, 599);
            this.treeView1.TabIndex = 1;
            this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(374, 45);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(591, 599);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmEstructuraSello
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 644);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmEstructuraSello";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Estructura sello";
            this.Load += new System.EventHandler(this.frmEstructuraSello_Load);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
