using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    partial class frmToastTryMini
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToastTryMini));
            mainPanel = new System.Windows.Forms.Panel();
            btnAceptar = new System.Windows.Forms.Button();
            txtMessage = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            lblTitle = new System.Windows.Forms.Label();
            mainPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.BackColor = System.Drawing.Color.FromArgb(46, 125, 50);
            mainPanel.Controls.Add(btnAceptar);
            mainPanel.Controls.Add(txtMessage);
            mainPanel.Controls.Add(btnClose);
            mainPanel.Controls.Add(lblTitle);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Padding = new Padding(15);
            mainPanel.Size = new Size(250, 60);
            mainPanel.TabIndex = 0;
            // 
            // btnAceptar
            // 
            btnAceptar.BackColor = Color.Transparent;
            btnAceptar.Cursor = Cursors.Hand;
            btnAceptar.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
            btnAceptar.FlatStyle = FlatStyle.Flat;
            btnAceptar.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Bold);
            btnAceptar.ForeColor = Color.White;
            btnAceptar.Location = new System.Drawing.Point(213, 27);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(30, 26);
            btnAceptar.TabIndex = 1;
            btnAceptar.Text = "✕";
            btnAceptar.UseVisualStyleBackColor = false;
            // 
            // txtMessage
            // 
            txtMessage.BackColor = System.Drawing.Color.FromArgb(46, 125, 50);
            txtMessage.BorderStyle = BorderStyle.FixedSingle;
            txtMessage.Font = new System.Drawing.Font("Segoe UI", 8F);
            txtMessage.ForeColor = Color.White;
            txtMessage.Location = new System.Drawing.Point(2, 27);
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new Size(200, 26);
            txtMessage.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.Transparent;
            btnClose.Cursor = Cursors.Hand;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Bold);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new System.Drawing.Point(223, 2);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(20, 20);
            btnClose.TabIndex = 0;
            btnClose.Text = "✕";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.FromArgb(46, 125, 50);
            lblTitle.Font = new System.Drawing.Font("Segoe UI", 10F, FontStyle.Bold);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new System.Drawing.Point(2, 2);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(192, 20);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Titulo";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmToastTryMini
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(250, 60);
            Controls.Add(mainPanel);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmToastTryMini";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Formulario Base";
            Load += frmToastTry_Load;
            mainPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
