/*
 * A fixed-size WinForms tile (356×100) that shows one order: consecutive number, user, status
 * image, client, the two date fields and comments. Each public property stores its value in a
 * private field and copies it onto the matching child control, so a property assignment is the
 * only way the tile's text changes. Reading a property returns the stored field, not what the
 * label currently shows.
 */
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;



namespace Presentation.CustomControls

{
    public class ListElement : UserControl

    {

        private string consecutivo;

        private Image imagen;

        private string cliente;

        private string fechaCreacion;

        private string fechaEntrega;

        private string comentarios;

        private Color fondoControl;

        private Color fondoDatosPedido;

        private Color fondoElemento;

        private string textoFiltro;

        private string tagImagen;

        private string usuario;

        private Panel panelDatosPedido;

        private Label lblConsecutivo;

        public PictureBox ImagenEstatus;

        private Label lblUsuario;

        private Label lblCliente;

        private Panel panelFechas;

        private Label lblFechaCreacion;

        private Label lblFechaEntrega;

        private Panel panelDireccion;

        private Label lblComentarios;

        private IContainer components = null;



        /// <summary>
        /// InitializeComponent has to run first, because every property setter dereferences child
        /// controls that are only created there.
        /// </summary>
        public ListElement()

        {

            InitializeComponent();

        }



        

        public string Consecutivo

        {

            get => consecutivo;

            set

            {

                consecutivo = value;

                lblConsecutivo.Text = value;

            }

        }



        public Image Imagen

        {

            get => imagen;

            set

            {

                imagen = value;

                ImagenEstatus.Image = value;

            }

        }

        public string Cliente

        {

            get => cliente;

            set

            {

                cliente = value;

                lblCliente.Text = value;

            }

        }



        public string FechaCreacion

        {

            get => fechaCreacion;

            set

            {

                fechaCreacion = value;

                lblFechaCreacion.Text = value;

            }

        }



        public string FechaEntrega

        {

            get => fechaEntrega;

            set

            {

                fechaEntrega = value;

                lblFechaEntrega.Text = value;

            }

        }



        public string Comentarios

        {

            get => comentarios;

            set

            {

                comentarios = value;

                lblComentarios.Text = value;

            }

        }



        /// <summary>
        /// This setter and FondoElemento both write this.BackColor, so whichever was assigned last
        /// is the colour shown. Each property still returns its own stored value.
        /// </summary>
        public Color FondoControl

        {

            get => fondoControl;

            set

            {

                fondoControl = value;

                this.BackColor = value;

            }

        }



        /// <summary>
        /// Only the left strip changes colour. Docked children such as lblCliente and the date
        /// labels are transparent, so they show the tile's BackColor instead.
        /// </summary>
        public Color FondoDatosPedido

        {

            get => fondoDatosPedido;

            set

            {

                fondoDatosPedido = value;

                panelDatosPedido.BackColor = value;

            }

        }



        public Color FondoElemento

        {

            get => fondoElemento;

            set

            {

               fondoElemento = value;

               this.BackColor = value;

            }

        }

        /// <summary>
        /// This value is only stored; no child control displays it.
        /// </summary>
        public string TextoFiltro

        {

            get => textoFiltro;

            set => textoFiltro = value;

        }

        /// <summary>
        /// The value goes onto the public picture box's Tag, so code that holds ImagenEstatus can
        /// read it back from there.
        /// </summary>
        public string TagImagen

        {

            get => tagImagen;

            set

            {

                tagImagen = value;

                ImagenEstatus.Tag = tagImagen;

            }

        }

        public string Usuario

        {

            get => usuario;

            set

            {

                usuario = value;

                lblUsuario.Text = usuario;

            }

        }

       

        /// <summary>
        /// When disposing, base.Dispose also releases the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)

        {

            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);

        }



        /// <summary>
        /// Docked controls are laid out from the last one added to the first, so panelDatosPedido
        /// claims the left 84 px at full height first. Then lblCliente takes the top 19 px,
        /// panelFechas the next 23 px, and panelDireccion the bottom 52 px. With a height of 100,
        /// that leaves y 42–48 empty between the dates and the comments.
        /// </summary>
        private void InitializeComponent()

        {

            this.panelDatosPedido = new System.Windows.Forms.Panel();

            this.lblConsecutivo = new System.Windows.Forms.Label();

            this.lblUsuario = new System.Windows.Forms.Label();

            this.ImagenEstatus = new System.Windows.Forms.PictureBox();

            this.lblCliente = new System.Windows.Forms.Label();

            this.panelFechas = new System.Windows.Forms.Panel();

            this.lblFechaCreacion = new System.Windows.Forms.Label();

            this.lblFechaEntrega = new System.Windows.Forms.Label();

            this.panelDireccion = new System.Windows.Forms.Panel();

            this.lblComentarios = new System.Windows.Forms.Label();

            this.panelDatosPedido.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ImagenEstatus)).BeginInit();

            this.panelFechas.SuspendLayout();

            this.panelDireccion.SuspendLayout();

            this.SuspendLayout();

            // panelDatosPedido

            this.panelDatosPedido.BackColor = System.Drawing.Color.Thistle;

            this.panelDatosPedido.Controls.Add(this.lblConsecutivo);

            this.panelDatosPedido.Controls.Add(this.lblUsuario);

            this.panelDatosPedido.Controls.Add(this.ImagenEstatus);

            this.panelDatosPedido.Dock = System.Windows.Forms.DockStyle.Left;

            this.panelDatosPedido.Location = new System.Drawing.Point(0, 0);

            this.panelDatosPedido.Name = "panelDatosPedido";

            this.panelDatosPedido.Size = new System.Drawing.Size(84, 100);

            this.panelDatosPedido.TabIndex = 0;

            // lblConsecutivo

            this.lblConsecutivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 

            | System.Windows.Forms.AnchorStyles.Right)));

            this.lblConsecutivo.BackColor = System.Drawing.Color.Transparent;

            this.lblConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);

            this.lblConsecutivo.Location = new System.Drawing.Point(0, 63);

            this.lblConsecutivo.Name = "lblConsecutivo";

            this.lblConsecutivo.Size = new System.Drawing.Size(84, 17);

            this.lblConsecutivo.TabIndex = 0;

            this.lblConsecutivo.Text = "R-000000-1";

            this.lblConsecutivo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblUsuario

            this.lblUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 

            | System.Windows.Forms.AnchorStyles.Right)));

            this.lblUsuario.BackColor = System.Drawing.Color.Transparent;

            this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblUsuario.Location = new System.Drawing.Point(0, 87);

            this.lblUsuario.Name = "lblUsuario";

            this.lblUsuario.Size = new System.Drawing.Size(84, 13);

            this.lblUsuario.TabIndex = 2;

            this.lblUsuario.Text = "[MOSTRADOR]";

            this.lblUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // ImagenEstatus

            this.ImagenEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 

            | System.Windows.Forms.AnchorStyles.Right)));

            this.ImagenEstatus.BackColor = System.Drawing.Color.Transparent;

            this.ImagenEstatus.Cursor = System.Windows.Forms.Cursors.Hand;

            this.ImagenEstatus.Location = new System.Drawing.Point(16, 1);

            this.ImagenEstatus.Name = "ImagenEstatus";

            this.ImagenEstatus.Size = new System.Drawing.Size(52, 52);

            this.ImagenEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

            this.ImagenEstatus.TabIndex = 1;

            this.ImagenEstatus.TabStop = false;

            // lblCliente

            this.lblCliente.BackColor = System.Drawing.Color.Transparent;

            this.lblCliente.Dock = System.Windows.Forms.DockStyle.Top;

            this.lblCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblCliente.Location = new System.Drawing.Point(84, 0);

            this.lblCliente.Name = "lblCliente";

            this.lblCliente.Size = new System.Drawing.Size(272, 19);

            this.lblCliente.TabIndex = 1;

            this.lblCliente.Text = "Cliente";

            this.lblCliente.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // panelFechas

            this.panelFechas.Controls.Add(this.lblFechaCreacion);

            this.panelFechas.Controls.Add(this.lblFechaEntrega);

            this.panelFechas.Dock = System.Windows.Forms.DockStyle.Top;

            this.panelFechas.Location = new System.Drawing.Point(84, 19);

            this.panelFechas.Name = "panelFechas";

            this.panelFechas.Size = new System.Drawing.Size(272, 23);

            this.panelFechas.TabIndex = 4;

            // lblFechaCreacion

            this.lblFechaCreacion.BackColor = System.Drawing.Color.Transparent;

            this.lblFechaCreacion.Dock = System.Windows.Forms.DockStyle.Left;

            this.lblFechaCreacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblFechaCreacion.Location = new System.Drawing.Point(0, 0);

            this.lblFechaCreacion.Name = "lblFechaCreacion";

            this.lblFechaCreacion.Size = new System.Drawing.Size(129, 23);

            this.lblFechaCreacion.TabIndex = 2;

            this.lblFechaCreacion.Text = "fecha creacion";

            this.lblFechaCreacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // lblFechaEntrega

            this.lblFechaEntrega.BackColor = System.Drawing.Color.Transparent;

            this.lblFechaEntrega.Dock = System.Windows.Forms.DockStyle.Right;

            this.lblFechaEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblFechaEntrega.Location = new System.Drawing.Point(141, 0);

            this.lblFechaEntrega.Name = "lblFechaEntrega";

            this.lblFechaEntrega.Size = new System.Drawing.Size(131, 23);

            this.lblFechaEntrega.TabIndex = 3;

            this.lblFechaEntrega.Text = "fecha Entrega";

            this.lblFechaEntrega.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // panelDireccion

            this.panelDireccion.Controls.Add(this.lblComentarios);

            this.panelDireccion.Dock = System.Windows.Forms.DockStyle.Bottom;

            this.panelDireccion.Location = new System.Drawing.Point(84, 48);

            this.panelDireccion.Name = "panelDireccion";

            this.panelDireccion.Size = new System.Drawing.Size(272, 52);

            this.panelDireccion.TabIndex = 5;

            // lblComentarios

            this.lblComentarios.Dock = System.Windows.Forms.DockStyle.Fill;

            this.lblComentarios.Location = new System.Drawing.Point(0, 0);

            this.lblComentarios.Name = "lblComentarios";

            this.lblComentarios.Size = new System.Drawing.Size(272, 52);

            this.lblComentarios.TabIndex = 0;

            this.lblComentarios.Text = "Direccion del pedido";

            this.lblComentarios.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // ListElement

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.Color.Lavender;

            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.Controls.Add(this.panelDireccion);

            this.Controls.Add(this.panelFechas);

            this.Controls.Add(this.lblCliente);

            this.Controls.Add(this.panelDatosPedido);

            this.Name = "ListElement";

            this.Size = new System.Drawing.Size(356, 100);

            this.panelDatosPedido.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.ImagenEstatus)).EndInit();

            this.panelFechas.ResumeLayout(false);

            this.panelDireccion.ResumeLayout(false);

            this.ResumeLayout(false);



        }



    }

}
