namespace Presentation.Formularios
{
    partial class frmAndamios
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.lblTipo = new System.Windows.Forms.Label();
            this.lblTipoValor = new System.Windows.Forms.Label();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.lblSucursalValor = new System.Windows.Forms.Label();
            this.lblFecha = new System.Windows.Forms.Label();
            this.lblFechaValor = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotalValor = new System.Windows.Forms.Label();
            this.lblPago = new System.Windows.Forms.Label();
            this.lblPagoValor = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnPagar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.Location = new System.Drawing.Point(12, 15);
            this.lblConsecutivo.Size = new System.Drawing.Size(110, 20);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.TabIndex = 0;
            this.lblConsecutivo.Text = "Renta";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new System.Drawing.Point(128, 12);
            this.txtConsecutivo.Size = new System.Drawing.Size(120, 20);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.TabIndex = 1;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // lblEstatus
            // 
            this.lblEstatus.Location = new System.Drawing.Point(260, 12);
            this.lblEstatus.Size = new System.Drawing.Size(200, 25);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.TabIndex = 2;
            this.lblEstatus.Text = "";
            this.lblEstatus.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new System.Drawing.Point(12, 45);
            this.lblTipo.Size = new System.Drawing.Size(110, 20);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.TabIndex = 3;
            this.lblTipo.Text = "Tipo";
            // 
            // lblTipoValor
            // 
            this.lblTipoValor.Location = new System.Drawing.Point(128, 45);
            this.lblTipoValor.Size = new System.Drawing.Size(300, 20);
            this.lblTipoValor.Name = "lblTipoValor";
            this.lblTipoValor.TabIndex = 4;
            this.lblTipoValor.Text = "";
            this.lblTipoValor.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblSucursal
            // 
            this.lblSucursal.Location = new System.Drawing.Point(12, 70);
            this.lblSucursal.Size = new System.Drawing.Size(110, 20);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.TabIndex = 5;
            this.lblSucursal.Text = "Sucursal";
            // 
            // lblSucursalValor
            // 
            this.lblSucursalValor.Location = new System.Drawing.Point(128, 70);
            this.lblSucursalValor.Size = new System.Drawing.Size(300, 20);
            this.lblSucursalValor.Name = "lblSucursalValor";
            this.lblSucursalValor.TabIndex = 6;
            this.lblSucursalValor.Text = "";
            this.lblSucursalValor.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblFecha
            // 
            this.lblFecha.Location = new System.Drawing.Point(12, 95);
            this.lblFecha.Size = new System.Drawing.Size(110, 20);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.TabIndex = 7;
            this.lblFecha.Text = "Fecha";
            // 
            // lblFechaValor
            // 
            this.lblFechaValor.Location = new System.Drawing.Point(128, 95);
            this.lblFechaValor.Size = new System.Drawing.Size(300, 20);
            this.lblFechaValor.Name = "lblFechaValor";
            this.lblFechaValor.TabIndex = 8;
            this.lblFechaValor.Text = "";
            this.lblFechaValor.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 120);
            this.lblTotal.Size = new System.Drawing.Size(110, 20);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "Total";
            // 
            // lblTotalValor
            // 
            this.lblTotalValor.Location = new System.Drawing.Point(128, 120);
            this.lblTotalValor.Size = new System.Drawing.Size(300, 20);
            this.lblTotalValor.Name = "lblTotalValor";
            this.lblTotalValor.TabIndex = 10;
            this.lblTotalValor.Text = "";
            this.lblTotalValor.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblPago
            // 
            this.lblPago.Location = new System.Drawing.Point(12, 145);
            this.lblPago.Size = new System.Drawing.Size(110, 20);
            this.lblPago.Name = "lblPago";
            this.lblPago.TabIndex = 11;
            this.lblPago.Text = "Pago";
            // 
            // lblPagoValor
            // 
            this.lblPagoValor.Location = new System.Drawing.Point(128, 145);
            this.lblPagoValor.Size = new System.Drawing.Size(300, 20);
            this.lblPagoValor.Name = "lblPagoValor";
            this.lblPagoValor.TabIndex = 12;
            this.lblPagoValor.Text = "";
            this.lblPagoValor.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(12, 175);
            this.lblMensaje.Size = new System.Drawing.Size(436, 20);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.TabIndex = 13;
            this.lblMensaje.Text = "";
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            // 
            // btnNueva
            // 
            this.btnNueva.Location = new System.Drawing.Point(222, 205);
            this.btnNueva.Size = new System.Drawing.Size(110, 38);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.TabIndex = 14;
            this.btnNueva.Text = "Nueva";
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnPagar
            // 
            this.btnPagar.Location = new System.Drawing.Point(338, 205);
            this.btnPagar.Size = new System.Drawing.Size(110, 38);
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.TabIndex = 15;
            this.btnPagar.Text = "Pagar";
            this.btnPagar.Visible = false;
            this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
            // 
            // frmAndamios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 255);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblTipoValor);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.lblSucursalValor);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblFechaValor);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblTotalValor);
            this.Controls.Add(this.lblPago);
            this.Controls.Add(this.lblPagoValor);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.btnNueva);
            this.Controls.Add(this.btnPagar);
            this.KeyPreview = true;
            this.Name = "frmAndamios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Renta de andamios";
            this.Load += new System.EventHandler(this.frmAndamios_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAndamios_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblConsecutivo;
        public System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.Label lblTipoValor;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.Label lblSucursalValor;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label lblFechaValor;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotalValor;
        private System.Windows.Forms.Label lblPago;
        private System.Windows.Forms.Label lblPagoValor;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnPagar;
    }
}
