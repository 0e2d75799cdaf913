/*
 * A narrow 91×124 payment tile. It shows a status image, the consecutive number, an amount and a
 * date, plus a printer icon and a "P" badge that can be toggled. Setters store each value and push
 * it straight onto the matching control.
 */
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;



namespace Presentation.CustomControls

{
    public class ListElementPagar : UserControl

    {

        private string consecutivo;

        private Image imagen;



        private string tagImagen;

        private string tagConsecutivo;

        private IContainer components = null;

        private Panel panelDatosPedido;

        public PictureBox ImagenEstatus;

        private Label lblMonto;

        /// <summary>
        /// Public, and TagConsecutivo writes its Tag.
        /// </summary>
        public Label lblConsecutivo;

        private string monto;

        private PictureBox pbImpresora;

        private Label lblParcial;

        private bool parcial;

        private string fechaElemento;

        public Label lblFechaElemento;



        public ListElementPagar()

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



        public string TagImagen

        {

            get => tagImagen;

            set

            {

                tagImagen = value;

                ImagenEstatus.Tag = tagImagen;

            }

        }

        /// <summary>
        /// lblMonto has no design-time text, so it stays blank until this is assigned.
        /// </summary>
        public string Monto

        {

            get
            {
               return monto;

            }

            set
            {
                monto = value;

                lblMonto.Text = monto;
            }

        }

        public string TagConsecutivo

        {

            get => tagConsecutivo;

            set

            {

                tagConsecutivo = value;

                lblConsecutivo.Tag = tagConsecutivo;

            }

        }

        /// <summary>
        /// Write-only with no backing field. The icon starts visible because the designer never
        /// hides it.
        /// </summary>
        public bool Imprimir

        {

            set

            {

                pbImpresora.Visible = value;

            }

        }
          
        /// <summary>
        /// The badge starts hidden and appears only when this is set to true.
        /// </summary>
        public bool Parcial
        {
            get { return parcial; }

            set
            {
                parcial = value; 

                lblParcial.Visible = value;
            }
        }
        public string FechaElemento
        {
            get => fechaElemento;
            set
            { 
                fechaElemento = value;
                lblFechaElemento.Text = fechaElemento;
            }
        }

        protected override void Dispose(bool disposing)

        {

            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);

        }



        /// <summary>
        /// Docking runs from the last control added, so the bottom-docked labels stack upward from
        /// y 124: lblMonto at 101, lblConsecutivo at 78 and lblFechaElemento at 55, each 23 px
        /// tall. lblParcial and pbImpresora keep absolute positions in the top corners. The printer
        /// images load from the control's resource file by name.
        /// </summary>
        private void InitializeComponent()

        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListElementPagar));

            this.panelDatosPedido = new System.Windows.Forms.Panel();

            this.lblParcial = new System.Windows.Forms.Label();

            this.pbImpresora = new System.Windows.Forms.PictureBox();

            this.ImagenEstatus = new System.Windows.Forms.PictureBox();

            this.lblConsecutivo = new System.Windows.Forms.Label();

            this.lblMonto = new System.Windows.Forms.Label();

            this.lblFechaElemento = new System.Windows.Forms.Label();

            this.panelDatosPedido.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.pbImpresora)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.ImagenEstatus)).BeginInit();

            this.SuspendLayout();

            // panelDatosPedido

            this.panelDatosPedido.BackColor = System.Drawing.Color.Thistle;

            this.panelDatosPedido.Controls.Add(this.lblFechaElemento);

            this.panelDatosPedido.Controls.Add(this.lblParcial);

            this.panelDatosPedido.Controls.Add(this.pbImpresora);

            this.panelDatosPedido.Controls.Add(this.ImagenEstatus);

            this.panelDatosPedido.Controls.Add(this.lblConsecutivo);

            this.panelDatosPedido.Controls.Add(this.lblMonto);

            this.panelDatosPedido.Dock = System.Windows.Forms.DockStyle.Left;

            this.panelDatosPedido.Location = new System.Drawing.Point(0, 0);

            this.panelDatosPedido.Name = "panelDatosPedido";

            this.panelDatosPedido.Size = new System.Drawing.Size(91, 124);

            this.panelDatosPedido.TabIndex = 0;

            // lblParcial

            this.lblParcial.BackColor = System.Drawing.Color.MediumAquamarine;

            this.lblParcial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            this.lblParcial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.lblParcial.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblParcial.Location = new System.Drawing.Point(0, 0);

            this.lblParcial.Name = "lblParcial";

            this.lblParcial.Size = new System.Drawing.Size(22, 28);

            this.lblParcial.TabIndex = 3;

            this.lblParcial.Text = "P";

            this.lblParcial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblParcial.Visible = false;

            // pbImpresora

            this.pbImpresora.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbImpresora.ErrorImage")));

            this.pbImpresora.Image = ((System.Drawing.Image)(resources.GetObject("pbImpresora.Image")));

            this.pbImpresora.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbImpresora.InitialImage")));

            this.pbImpresora.Location = new System.Drawing.Point(66, 0);

            this.pbImpresora.Name = "pbImpresora";

            this.pbImpresora.Size = new System.Drawing.Size(24, 24);

            this.pbImpresora.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;

            this.pbImpresora.TabIndex = 3;

            this.pbImpresora.TabStop = false;

            // ImagenEstatus

            this.ImagenEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 

            | System.Windows.Forms.AnchorStyles.Right)));

            this.ImagenEstatus.BackColor = System.Drawing.Color.Transparent;

            this.ImagenEstatus.Cursor = System.Windows.Forms.Cursors.Hand;

            this.ImagenEstatus.Location = new System.Drawing.Point(16, 1);

            this.ImagenEstatus.Name = "ImagenEstatus";

            this.ImagenEstatus.Size = new System.Drawing.Size(59, 52);

            this.ImagenEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

            this.ImagenEstatus.TabIndex = 1;

            this.ImagenEstatus.TabStop = false;

            // lblConsecutivo

            this.lblConsecutivo.BackColor = System.Drawing.Color.Transparent;

            this.lblConsecutivo.Dock = System.Windows.Forms.DockStyle.Bottom;

            this.lblConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblConsecutivo.Location = new System.Drawing.Point(0, 78);

            this.lblConsecutivo.Name = "lblConsecutivo";

            this.lblConsecutivo.Size = new System.Drawing.Size(91, 23);

            this.lblConsecutivo.TabIndex = 0;

            this.lblConsecutivo.Text = "R-000001";

            this.lblConsecutivo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblMonto

            this.lblMonto.BackColor = System.Drawing.Color.Transparent;

            this.lblMonto.Dock = System.Windows.Forms.DockStyle.Bottom;

            this.lblMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblMonto.Location = new System.Drawing.Point(0, 101);

            this.lblMonto.Name = "lblMonto";

            this.lblMonto.Size = new System.Drawing.Size(91, 23);

            this.lblMonto.TabIndex = 2;

            this.lblMonto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblFechaElemento

            this.lblFechaElemento.BackColor = System.Drawing.Color.Transparent;

            this.lblFechaElemento.Dock = System.Windows.Forms.DockStyle.Bottom;

            this.lblFechaElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblFechaElemento.Location = new System.Drawing.Point(0, 55);

            this.lblFechaElemento.Name = "lblFechaElemento";

            this.lblFechaElemento.Size = new System.Drawing.Size(91, 23);

            this.lblFechaElemento.TabIndex = 4;

            this.lblFechaElemento.Text = "05/03/2023";

            this.lblFechaElemento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // ListElementPagar

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.Color.Lavender;

            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.Controls.Add(this.panelDatosPedido);

            this.Name = "ListElementPagar";

            this.Size = new System.Drawing.Size(91, 124);

            this.panelDatosPedido.ResumeLayout(false);

            this.panelDatosPedido.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.pbImpresora)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.ImagenEstatus)).EndInit();

            this.ResumeLayout(false);



        }

    }



}
