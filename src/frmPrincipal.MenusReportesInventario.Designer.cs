using Common.Contracts;
using Common.Models;
using Common.Services;
using Common.Utils;
using FontAwesome.Sharp;
using Presentation.Clases;
using Presentation.Formularios;
using Presentation.ReportesExcel;
using Presentation.Services;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion,IOpenerPrincipalRemision, IOpenerTablero
    {
        /// <summary>
        /// Each button's Tag holds its permission key; entries stack 28 px apart, 22 px high plus 3
        /// px margins.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.btnOrdenes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenes.UseVisualStyleBackColor = false;
            this.btnOrdenes.Click += new System.EventHandler(this.btnOrdenes_Click);
            //
            // btnVarios
            //
            this.btnVarios.BackColor = System.Drawing.Color.Gainsboro;
            this.btnVarios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVarios.FlatAppearance.BorderSize = 0;
            this.btnVarios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVarios.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnVarios.Location = new System.Drawing.Point(3, 227);
            this.btnVarios.Name = "btnVarios";
            this.btnVarios.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnVarios.Size = new System.Drawing.Size(178, 22);
            this.btnVarios.TabIndex = 13;
            this.btnVarios.Tag = "MNU_REPO_VARIOS";
            this.btnVarios.Text = "Varios";
            this.btnVarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVarios.UseVisualStyleBackColor = false;
            this.btnVarios.Click += new System.EventHandler(this.btnVarios_Click);
            //
            // btnReporteVentaAtipica
            //
            this.btnReporteVentaAtipica.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteVentaAtipica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteVentaAtipica.FlatAppearance.BorderSize = 0;
            this.btnReporteVentaAtipica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteVentaAtipica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteVentaAtipica.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteVentaAtipica.Location = new System.Drawing.Point(3, 255);
            this.btnReporteVentaAtipica.Name = "btnReporteVentaAtipica";
            this.btnReporteVentaAtipica.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteVentaAtipica.Size = new System.Drawing.Size(178, 22);
            this.btnReporteVentaAtipica.TabIndex = 14;
            this.btnReporteVentaAtipica.Tag = "MNU_REPO_ATIPICA";
            this.btnReporteVentaAtipica.Text = "Ventas Atípicas";
            this.btnReporteVentaAtipica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteVentaAtipica.UseVisualStyleBackColor = false;
            this.btnReporteVentaAtipica.Click += new System.EventHandler(this.btnReporteVentaAtipica_Click);
            //
            // btnReporteTraspasos
            //
            this.btnReporteTraspasos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteTraspasos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteTraspasos.FlatAppearance.BorderSize = 0;
            this.btnReporteTraspasos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteTraspasos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteTraspasos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteTraspasos.Location = new System.Drawing.Point(3, 283);
            this.btnReporteTraspasos.Name = "btnReporteTraspasos";
            this.btnReporteTraspasos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteTraspasos.Size = new System.Drawing.Size(178, 22);
            this.btnReporteTraspasos.TabIndex = 15;
            this.btnReporteTraspasos.Tag = "MNU_REPO_TRASPASO";
            this.btnReporteTraspasos.Text = "Traspasos";
            this.btnReporteTraspasos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteTraspasos.UseVisualStyleBackColor = false;
            this.btnReporteTraspasos.Click += new System.EventHandler(this.btnReporteTraspasos_Click);
            //
            // btnReporteMaterialDaniado
            //
            this.btnReporteMaterialDaniado.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteMaterialDaniado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteMaterialDaniado.FlatAppearance.BorderSize = 0;
            this.btnReporteMaterialDaniado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteMaterialDaniado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteMaterialDaniado.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteMaterialDaniado.Location = new System.Drawing.Point(3, 311);
            this.btnReporteMaterialDaniado.Name = "btnReporteMaterialDaniado";
            this.btnReporteMaterialDaniado.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteMaterialDaniado.Size = new System.Drawing.Size(178, 22);
            this.btnReporteMaterialDaniado.TabIndex = 16;
            this.btnReporteMaterialDaniado.Tag = "MNU_REPO_MAT_DANIADO";
            this.btnReporteMaterialDaniado.Text = "Material Dañado";
            this.btnReporteMaterialDaniado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteMaterialDaniado.UseVisualStyleBackColor = false;
            this.btnReporteMaterialDaniado.Click += new System.EventHandler(this.btnReporteMaterialDaniado_Click);
            //
            // btnReporteVales
            //
            this.btnReporteVales.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteVales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteVales.FlatAppearance.BorderSize = 0;
            this.btnReporteVales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteVales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteVales.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteVales.Location = new System.Drawing.Point(3, 339);
            this.btnReporteVales.Name = "btnReporteVales";
            this.btnReporteVales.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteVales.Size = new System.Drawing.Size(178, 22);
            this.btnReporteVales.TabIndex = 17;
            this.btnReporteVales.Tag = "MNU_REPO_VALES";
            this.btnReporteVales.Text = "Vales";
            this.btnReporteVales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteVales.UseVisualStyleBackColor = false;
            this.btnReporteVales.Click += new System.EventHandler(this.btnReporteVales_Click);
            //
            // btnPromociones
            //
            this.btnPromociones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnPromociones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPromociones.FlatAppearance.BorderSize = 0;
            this.btnPromociones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPromociones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPromociones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnPromociones.Location = new System.Drawing.Point(3, 367);
            this.btnPromociones.Name = "btnPromociones";
            this.btnPromociones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnPromociones.Size = new System.Drawing.Size(178, 22);
            this.btnPromociones.TabIndex = 18;
            this.btnPromociones.Tag = "MNU_REPO_PROMO";
            this.btnPromociones.Text = "Promociones";
            this.btnPromociones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPromociones.UseVisualStyleBackColor = false;
            this.btnPromociones.Click += new System.EventHandler(this.btnPromociones_Click);
            //
            // btnReporteInicidencias
            //
            this.btnReporteInicidencias.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteInicidencias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteInicidencias.FlatAppearance.BorderSize = 0;
            this.btnReporteInicidencias.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteInicidencias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteInicidencias.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteInicidencias.Location = new System.Drawing.Point(3, 395);
            this.btnReporteInicidencias.Name = "btnReporteInicidencias";
            this.btnReporteInicidencias.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteInicidencias.Size = new System.Drawing.Size(178, 22);
            this.btnReporteInicidencias.TabIndex = 19;
            this.btnReporteInicidencias.Tag = "MNU_REPO_INC";
            this.btnReporteInicidencias.Text = "Incidencias";
            this.btnReporteInicidencias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteInicidencias.UseVisualStyleBackColor = false;
            this.btnReporteInicidencias.Click += new System.EventHandler(this.btnReporteInicidencias_Click);
            //
            // btnReporteCreditos
            //
            this.btnReporteCreditos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteCreditos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteCreditos.FlatAppearance.BorderSize = 0;
            this.btnReporteCreditos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteCreditos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteCreditos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteCreditos.Location = new System.Drawing.Point(3, 423);
            this.btnReporteCreditos.Name = "btnReporteCreditos";
            this.btnReporteCreditos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteCreditos.Size = new System.Drawing.Size(178, 22);
            this.btnReporteCreditos.TabIndex = 20;
            this.btnReporteCreditos.Tag = "MNU_REPO_CRED";
            this.btnReporteCreditos.Text = "Créditos";
            this.btnReporteCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteCreditos.UseVisualStyleBackColor = false;
            this.btnReporteCreditos.Click += new System.EventHandler(this.btnReporteCreditos_Click);
            //
            // btnReporteRetiros
            //
            this.btnReporteRetiros.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteRetiros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteRetiros.FlatAppearance.BorderSize = 0;
            this.btnReporteRetiros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteRetiros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteRetiros.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteRetiros.Location = new System.Drawing.Point(3, 451);
            this.btnReporteRetiros.Name = "btnReporteRetiros";
            this.btnReporteRetiros.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteRetiros.Size = new System.Drawing.Size(178, 22);
            this.btnReporteRetiros.TabIndex = 21;
            this.btnReporteRetiros.Tag = "MNU_REPO_RETIRO";
            this.btnReporteRetiros.Text = "Retiros";
            this.btnReporteRetiros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteRetiros.UseVisualStyleBackColor = false;
            this.btnReporteRetiros.Click += new System.EventHandler(this.btnReporteRetiros_Click);
            //
            // btnReporteCobros
            //
            this.btnReporteCobros.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteCobros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteCobros.FlatAppearance.BorderSize = 0;
            this.btnReporteCobros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteCobros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteCobros.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteCobros.Location = new System.Drawing.Point(3, 479);
            this.btnReporteCobros.Name = "btnReporteCobros";
            this.btnReporteCobros.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteCobros.Size = new System.Drawing.Size(178, 22);
            this.btnReporteCobros.TabIndex = 22;
            this.btnReporteCobros.Tag = "MNU_REPO_COBRO";
            this.btnReporteCobros.Text = "Cobros";
            this.btnReporteCobros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteCobros.UseVisualStyleBackColor = false;
            this.btnReporteCobros.Click += new System.EventHandler(this.btnReporteCobros_Click);
            //
            // btnReporteAdquisicion
            //
            this.btnReporteAdquisicion.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteAdquisicion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteAdquisicion.FlatAppearance.BorderSize = 0;
            this.btnReporteAdquisicion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteAdquisicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteAdquisicion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteAdquisicion.Location = new System.Drawing.Point(3, 507);
            this.btnReporteAdquisicion.Name = "btnReporteAdquisicion";
            this.btnReporteAdquisicion.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteAdquisicion.Size = new System.Drawing.Size(178, 22);
            this.btnReporteAdquisicion.TabIndex = 23;
            this.btnReporteAdquisicion.Tag = "MNU_REPO_ADQUI";
            this.btnReporteAdquisicion.Text = "Adquisiciones";
            this.btnReporteAdquisicion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteAdquisicion.UseVisualStyleBackColor = false;
            this.btnReporteAdquisicion.Click += new System.EventHandler(this.btnReporteAdquisicion_Click);
            //
            // btnReporteUsoInterno
            //
            this.btnReporteUsoInterno.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteUsoInterno.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteUsoInterno.FlatAppearance.BorderSize = 0;
            this.btnReporteUsoInterno.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteUsoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteUsoInterno.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteUsoInterno.Location = new System.Drawing.Point(3, 535);
            this.btnReporteUsoInterno.Name = "btnReporteUsoInterno";
            this.btnReporteUsoInterno.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteUsoInterno.Size = new System.Drawing.Size(178, 22);
            this.btnReporteUsoInterno.TabIndex = 24;
            this.btnReporteUsoInterno.Tag = "MNU_REPO_USO_INT";
            this.btnReporteUsoInterno.Text = "Uso Interno";
            this.btnReporteUsoInterno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteUsoInterno.UseVisualStyleBackColor = false;
            this.btnReporteUsoInterno.Click += new System.EventHandler(this.btnReporteUsoInterno_Click);
            //
            // btnReporteFolioRojo
            //
            this.btnReporteFolioRojo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteFolioRojo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteFolioRojo.FlatAppearance.BorderSize = 0;
            this.btnReporteFolioRojo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteFolioRojo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteFolioRojo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteFolioRojo.Location = new System.Drawing.Point(3, 563);
            this.btnReporteFolioRojo.Name = "btnReporteFolioRojo";
            this.btnReporteFolioRojo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteFolioRojo.Size = new System.Drawing.Size(178, 22);
            this.btnReporteFolioRojo.TabIndex = 26;
            this.btnReporteFolioRojo.Tag = "MNU_REPO_FROJO";
            this.btnReporteFolioRojo.Text = "Folios Rojos";
            this.btnReporteFolioRojo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteFolioRojo.UseVisualStyleBackColor = false;
            this.btnReporteFolioRojo.Click += new System.EventHandler(this.btnReporteFolioRojo_Click);
            //
            // btnReporteDespago
            //
            this.btnReporteDespago.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteDespago.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteDespago.FlatAppearance.BorderSize = 0;
            this.btnReporteDespago.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteDespago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteDespago.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteDespago.Location = new System.Drawing.Point(3, 591);
            this.btnReporteDespago.Name = "btnReporteDespago";
            this.btnReporteDespago.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteDespago.Size = new System.Drawing.Size(178, 22);
            this.btnReporteDespago.TabIndex = 27;
            this.btnReporteDespago.Tag = "MNU_REPO_DESPAGO";
            this.btnReporteDespago.Text = "Despagos";
            this.btnReporteDespago.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteDespago.UseVisualStyleBackColor = false;
            this.btnReporteDespago.Click += new System.EventHandler(this.btnReporteDespago_Click);
            //
            // btnReporteFrentesProductos
            //
            this.btnReporteFrentesProductos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteFrentesProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteFrentesProductos.FlatAppearance.BorderSize = 0;
            this.btnReporteFrentesProductos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteFrentesProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteFrentesProductos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteFrentesProductos.Location = new System.Drawing.Point(3, 619);
            this.btnReporteFrentesProductos.Name = "btnReporteFrentesProductos";
            this.btnReporteFrentesProductos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteFrentesProductos.Size = new System.Drawing.Size(178, 22);
            this.btnReporteFrentesProductos.TabIndex = 28;
            this.btnReporteFrentesProductos.Tag = "MNU_REPO_PROD_FREN";
            this.btnReporteFrentesProductos.Text = "Productos Frentes";
            this.btnReporteFrentesProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteFrentesProductos.UseVisualStyleBackColor = false;
            this.btnReporteFrentesProductos.Click += new System.EventHandler(this.btnReporteFrentesProductos_Click);
            //
            // btnReporteProduccion
            //
            this.btnReporteProduccion.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteProduccion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteProduccion.FlatAppearance.BorderSize = 0;
            this.btnReporteProduccion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteProduccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteProduccion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteProduccion.Location = new System.Drawing.Point(3, 647);
            this.btnReporteProduccion.Name = "btnReporteProduccion";
            this.btnReporteProduccion.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteProduccion.Size = new System.Drawing.Size(178, 22);
            this.btnReporteProduccion.TabIndex = 29;
            this.btnReporteProduccion.Tag = "MNU_REPO_PRODUCCION";
            this.btnReporteProduccion.Text = "Producción";
            this.btnReporteProduccion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteProduccion.UseVisualStyleBackColor = false;
            this.btnReporteProduccion.Click += new System.EventHandler(this.btnReporteProduccion_Click);
            //
            // btnReporteGráficas
            //
            this.btnReporteGráficas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteGráficas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteGráficas.FlatAppearance.BorderSize = 0;
            this.btnReporteGráficas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteGráficas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteGráficas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteGráficas.Location = new System.Drawing.Point(3, 675);
            this.btnReporteGráficas.Name = "btnReporteGráficas";
            this.btnReporteGráficas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteGráficas.Size = new System.Drawing.Size(178, 22);
            this.btnReporteGráficas.TabIndex = 30;
            this.btnReporteGráficas.Tag = "MNU_REPO_GRAFICAS";
            this.btnReporteGráficas.Text = "Gráfica ventas";
            this.btnReporteGráficas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteGráficas.UseVisualStyleBackColor = false;
            this.btnReporteGráficas.Click += new System.EventHandler(this.btnReporteGráficas_Click);
            //
            // btnReporteGraficaLogistica
            //
            this.btnReporteGraficaLogistica.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteGraficaLogistica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteGraficaLogistica.FlatAppearance.BorderSize = 0;
            this.btnReporteGraficaLogistica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteGraficaLogistica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteGraficaLogistica.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteGraficaLogistica.Location = new System.Drawing.Point(3, 703);
            this.btnReporteGraficaLogistica.Name = "btnReporteGraficaLogistica";
            this.btnReporteGraficaLogistica.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteGraficaLogistica.Size = new System.Drawing.Size(178, 22);
            this.btnReporteGraficaLogistica.TabIndex = 31;
            this.btnReporteGraficaLogistica.Tag = "MNU_REPO_GRAF_LOG";
            this.btnReporteGraficaLogistica.Text = "Gráfica logística";
            this.btnReporteGraficaLogistica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteGraficaLogistica.UseVisualStyleBackColor = false;
            this.btnReporteGraficaLogistica.Click += new System.EventHandler(this.button2_Click);
            //
            // btnReporteVentaEstatus
            //
            this.btnReporteVentaEstatus.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteVentaEstatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteVentaEstatus.FlatAppearance.BorderSize = 0;
            this.btnReporteVentaEstatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteVentaEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteVentaEstatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteVentaEstatus.Location = new System.Drawing.Point(3, 731);
            this.btnReporteVentaEstatus.Name = "btnReporteVentaEstatus";
            this.btnReporteVentaEstatus.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteVentaEstatus.Size = new System.Drawing.Size(178, 22);
            this.btnReporteVentaEstatus.TabIndex = 32;
            this.btnReporteVentaEstatus.Tag = "MNU_REPO_VEN_ESTATUS";
            this.btnReporteVentaEstatus.Text = "Ventas Estatus";
            this.btnReporteVentaEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteVentaEstatus.UseVisualStyleBackColor = false;
            this.btnReporteVentaEstatus.Click += new System.EventHandler(this.button3_Click);
            //
            // btnReporteEncuestas
            //
            this.btnReporteEncuestas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteEncuestas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteEncuestas.FlatAppearance.BorderSize = 0;
            this.btnReporteEncuestas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteEncuestas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteEncuestas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteEncuestas.Location = new System.Drawing.Point(3, 759);
            this.btnReporteEncuestas.Name = "btnReporteEncuestas";
            this.btnReporteEncuestas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteEncuestas.Size = new System.Drawing.Size(178, 22);
            this.btnReporteEncuestas.TabIndex = 33;
            this.btnReporteEncuestas.Tag = "MNU_REPO_ENCUESTAS";
            this.btnReporteEncuestas.Text = "Encuestas";
            this.btnReporteEncuestas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteEncuestas.UseVisualStyleBackColor = false;
            this.btnReporteEncuestas.Click += new System.EventHandler(this.btnReporteEncuestas_Click);
            //
            // btnMovimientosTaller
            //
            this.btnMovimientosTaller.BackColor = System.Drawing.Color.Gainsboro;
            this.btnMovimientosTaller.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMovimientosTaller.FlatAppearance.BorderSize = 0;
            this.btnMovimientosTaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMovimientosTaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMovimientosTaller.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnMovimientosTaller.Location = new System.Drawing.Point(3, 787);
            this.btnMovimientosTaller.Name = "btnMovimientosTaller";
            this.btnMovimientosTaller.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMovimientosTaller.Size = new System.Drawing.Size(178, 22);
            this.btnMovimientosTaller.TabIndex = 34;
            this.btnMovimientosTaller.Tag = "MNU_REPO_MOV_TALLER";
            this.btnMovimientosTaller.Text = "Movimientos Taller";
            this.btnMovimientosTaller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMovimientosTaller.UseVisualStyleBackColor = false;
            this.btnMovimientosTaller.Click += new System.EventHandler(this.btnMovimientosTaller_Click);
            //
            // btnViajesChofer
            //
            this.btnViajesChofer.BackColor = System.Drawing.Color.Gainsboro;
            this.btnViajesChofer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViajesChofer.FlatAppearance.BorderSize = 0;
            this.btnViajesChofer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViajesChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViajesChofer.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnViajesChofer.Location = new System.Drawing.Point(3, 815);
            this.btnViajesChofer.Name = "btnViajesChofer";
            this.btnViajesChofer.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnViajesChofer.Size = new System.Drawing.Size(178, 22);
            this.btnViajesChofer.TabIndex = 35;
            this.btnViajesChofer.Tag = "MNU_REPO_VIAJ_CHOFER";
            this.btnViajesChofer.Text = "Viajes Chofer";
            this.btnViajesChofer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViajesChofer.UseVisualStyleBackColor = false;
            this.btnViajesChofer.Click += new System.EventHandler(this.btnViajesChofer_Click);
            //
            // btnReporteMetas
            //
            this.btnReporteMetas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteMetas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteMetas.FlatAppearance.BorderSize = 0;
            this.btnReporteMetas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteMetas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteMetas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteMetas.Location = new System.Drawing.Point(3, 843);
            this.btnReporteMetas.Name = "btnReporteMetas";
            this.btnReporteMetas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteMetas.Size = new System.Drawing.Size(178, 22);
            this.btnReporteMetas.TabIndex = 36;
            this.btnReporteMetas.Tag = "MNU_REPO_METAS";
            this.btnReporteMetas.Text = "Metas";
            this.btnReporteMetas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteMetas.UseVisualStyleBackColor = false;
            this.btnReporteMetas.Click += new System.EventHandler(this.btnReporteMetas_Click);
            //
            // flpUniformes
            //
            this.flpUniformes.AutoSize = true;
            this.flpUniformes.Controls.Add(this.btnMenuUniformes);
            this.flpUniformes.Controls.Add(this.flpSubMenuUniformes);
            this.flpUniformes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpUniformes.Location = new System.Drawing.Point(0, 1788);
            this.flpUniformes.Name = "flpUniformes";
            this.flpUniformes.Size = new System.Drawing.Size(183, 131);
            this.flpUniformes.TabIndex = 101;
            //
            // btnMenuUniformes
            //
            this.btnMenuUniformes.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMenuUniformes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuUniformes.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuUniformes.FlatAppearance.BorderSize = 0;
            this.btnMenuUniformes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuUniformes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuUniformes.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMenuUniformes.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuUniformes.Image")));
            this.btnMenuUniformes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuUniformes.Location = new System.Drawing.Point(3, 3);
            this.btnMenuUniformes.Name = "btnMenuUniformes";
            this.btnMenuUniformes.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMenuUniformes.Size = new System.Drawing.Size(184, 35);
            this.btnMenuUniformes.TabIndex = 23;
            this.btnMenuUniformes.Tag = "MNU_UNIF";
            this.btnMenuUniformes.Text = "Uniformes";
            this.btnMenuUniformes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuUniformes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMenuUniformes.UseVisualStyleBackColor = false;
            this.btnMenuUniformes.Click += new System.EventHandler(this.btnMenuUniformes_Click);
            //
            // flpSubMenuUniformes
            //
            this.flpSubMenuUniformes.AutoSize = true;
            this.flpSubMenuUniformes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuUniformes.WrapContents = false;
            this.flpSubMenuUniformes.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuUniformes.Controls.Add(this.btnUniformes);
            this.flpSubMenuUniformes.Controls.Add(this.btnOrdenTraspasoUniforme);
            this.flpSubMenuUniformes.Controls.Add(this.btnTraspasoUniforme);
            this.flpSubMenuUniformes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuUniformes.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuUniformes.Name = "flpSubMenuUniformes";
            this.flpSubMenuUniformes.Size = new System.Drawing.Size(184, 84);
            this.flpSubMenuUniformes.TabIndex = 95;
            //
            // btnUniformes
            //
            this.btnUniformes.BackColor = System.Drawing.Color.Gainsboro;
            this.btnUniformes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUniformes.FlatAppearance.BorderSize = 0;
            this.btnUniformes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUniformes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUniformes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnUniformes.Location = new System.Drawing.Point(3, 3);
            this.btnUniformes.Name = "btnUniformes";
            this.btnUniformes.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnUniformes.Size = new System.Drawing.Size(178, 22);
            this.btnUniformes.TabIndex = 5;
            this.btnUniformes.Tag = "MNU_UNIF_CATALOGO";
            this.btnUniformes.Text = "Catálogo";
            this.btnUniformes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUniformes.UseVisualStyleBackColor = false;
            this.btnUniformes.Click += new System.EventHandler(this.btnUniformes_Click);
            //
            // btnOrdenTraspasoUniforme
            //
            this.btnOrdenTraspasoUniforme.BackColor = System.Drawing.Color.Gainsboro;
            this.btnOrdenTraspasoUniforme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrdenTraspasoUniforme.FlatAppearance.BorderSize = 0;
            this.btnOrdenTraspasoUniforme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdenTraspasoUniforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdenTraspasoUniforme.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnOrdenTraspasoUniforme.Location = new System.Drawing.Point(3, 31);
            this.btnOrdenTraspasoUniforme.Name = "btnOrdenTraspasoUniforme";
            this.btnOrdenTraspasoUniforme.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnOrdenTraspasoUniforme.Size = new System.Drawing.Size(178, 22);
            this.btnOrdenTraspasoUniforme.TabIndex = 6;
            this.btnOrdenTraspasoUniforme.Tag = "MNU_UNIF_OT";
            this.btnOrdenTraspasoUniforme.Text = "Orden";
            this.btnOrdenTraspasoUniforme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenTraspasoUniforme.UseVisualStyleBackColor = false;
            this.btnOrdenTraspasoUniforme.Click += new System.EventHandler(this.btnOrdenTraspasoUniforme_Click);
            //
            // btnTraspasoUniforme
            //
            this.btnTraspasoUniforme.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTraspasoUniforme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTraspasoUniforme.FlatAppearance.BorderSize = 0;
            this.btnTraspasoUniforme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTraspasoUniforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTraspasoUniforme.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTraspasoUniforme.Location = new System.Drawing.Point(3, 59);
            this.btnTraspasoUniforme.Name = "btnTraspasoUniforme";
            this.btnTraspasoUniforme.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTraspasoUniforme.Size = new System.Drawing.Size(178, 22);
            this.btnTraspasoUniforme.TabIndex = 7;
            this.btnTraspasoUniforme.Tag = "MNU_UNIF_TRAS";
            this.btnTraspasoUniforme.Text = "Traspasar";
            this.btnTraspasoUniforme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTraspasoUniforme.UseVisualStyleBackColor = false;
            this.btnTraspasoUniforme.Click += new System.EventHandler(this.btnTraspasoUniforme_Click);
            //
            // flpInventario
            //
            this.flpInventario.AutoSize = true;
            this.flpInventario.Controls.Add(this.btnInventario);
            this.flpInventario.Controls.Add(this.flpSubMenuInventario);
            this.flpInventario.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpInventario.Location = new System.Drawing.Point(0, 1349);
            this.flpInventario.Name = "flpInventario";
            this.flpInventario.Size = new System.Drawing.Size(183, 439);
            this.flpInventario.TabIndex = 95;
            //
            // btnInventario
            //
            this.btnInventario.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnInventario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInventario.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnInventario.FlatAppearance.BorderSize = 0;
            this.btnInventario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInventario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInventario.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnInventario.Image = ((System.Drawing.Image)(resources.GetObject("btnInventario.Image")));
            this.btnInventario.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInventario.Location = new System.Drawing.Point(3, 3);
            this.btnInventario.Name = "btnInventario";
            this.btnInventario.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnInventario.Size = new System.Drawing.Size(184, 35);
            this.btnInventario.TabIndex = 12;
            this.btnInventario.Tag = "MNU_INVE";
            this.btnInventario.Text = "Inventario";
            this.btnInventario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInventario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInventario.UseVisualStyleBackColor = false;
            this.btnInventario.Click += new System.EventHandler(this.btnInventario_Click);
            //
            // flpSubMenuInventario
            //
            this.flpSubMenuInventario.AutoSize = true;
            this.flpSubMenuInventario.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuInventario.WrapContents = false;
            this.flpSubMenuInventario.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuInventario.Controls.Add(this.btnMovimientos);
            this.flpSubMenuInventario.Controls.Add(this.btnRecalculo);
            this.flpSubMenuInventario.Controls.Add(this.btnOrdenCompra);
            this.flpSubMenuInventario.Controls.Add(this.btnOrdenTraspaso);
            this.flpSubMenuInventario.Controls.Add(this.btnCalenadarioCompras);
            this.flpSubMenuInventario.Controls.Add(this.btnCalendarioConteo);
            this.flpSubMenuInventario.Controls.Add(this.btnClasificar);
            this.flpSubMenuInventario.Controls.Add(this.btnFaltantes);
            this.flpSubMenuInventario.Controls.Add(this.btnUsoInterno);
            this.flpSubMenuInventario.Controls.Add(this.btnRequisicion);
            this.flpSubMenuInventario.Controls.Add(this.btnMaterialDaniado);
            this.flpSubMenuInventario.Controls.Add(this.btnInventarioNegativo);
            this.flpSubMenuInventario.Controls.Add(this.btnProduccion);
            this.flpSubMenuInventario.Controls.Add(this.button4);
            this.flpSubMenuInventario.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuInventario.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuInventario.Name = "flpSubMenuInventario";
            this.flpSubMenuInventario.Size = new System.Drawing.Size(184, 392);
            this.flpSubMenuInventario.TabIndex = 95;
            //
            // btnMovimientos
            //
            this.btnMovimientos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnMovimientos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMovimientos.FlatAppearance.BorderSize = 0;
            this.btnMovimientos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMovimientos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMovimientos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnMovimientos.Location = new System.Drawing.Point(3, 3);
            this.btnMovimientos.Name = "btnMovimientos";
            this.btnMovimientos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMovimientos.Size = new System.Drawing.Size(178, 22);
            this.btnMovimientos.TabIndex = 5;
            this.btnMovimientos.Tag = "MNU_INVE_MOVIMIENTO";
            this.btnMovimientos.Text = "Movimientos";
            this.btnMovimientos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMovimientos.UseVisualStyleBackColor = false;
            this.btnMovimientos.Click += new System.EventHandler(this.btnMovimientos_Click);
            //
            // btnRecalculo
            //
            this.btnRecalculo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRecalculo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecalculo.FlatAppearance.BorderSize = 0;
            this.btnRecalculo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecalculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecalculo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRecalculo.Location = new System.Drawing.Point(3, 31);
            this.btnRecalculo.Name = "btnRecalculo";
            this.btnRecalculo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnRecalculo.Size = new System.Drawing.Size(178, 22);
            this.btnRecalculo.TabIndex = 6;
            this.btnRecalculo.Tag = "MNU_INVE_RECALCULO";
            this.btnRecalculo.Text = "Recálculo";
            this.btnRecalculo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRecalculo.UseVisualStyleBackColor = false;
            this.btnRecalculo.Click += new System.EventHandler(this.btnRecalculo_Click);
            //
            // btnOrdenCompra
            //
            this.btnOrdenCompra.BackColor = System.Drawing.Color.Gainsboro;
            this.btnOrdenCompra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrdenCompra.FlatAppearance.BorderSize = 0;
            this.btnOrdenCompra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdenCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdenCompra.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnOrdenCompra.Location = new System.Drawing.Point(3, 59);
            this.btnOrdenCompra.Name = "btnOrdenCompra";
            this.btnOrdenCompra.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnOrdenCompra.Size = new System.Drawing.Size(178, 22);
            this.btnOrdenCompra.TabIndex = 7;
            this.btnOrdenCompra.Tag = "MNU_INVE_ORDENCOMPRA";
            this.btnOrdenCompra.Text = "Órden de Compra";
            this.btnOrdenCompra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenCompra.UseVisualStyleBackColor = false;
            this.btnOrdenCompra.Click += new System.EventHandler(this.btnOrdenCompra_Click);
            //
            // btnOrdenTraspaso
            //
            this.btnOrdenTraspaso.BackColor = System.Drawing.Color.Gainsboro;
            this.btnOrdenTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrdenTraspaso.FlatAppearance.BorderSize = 0;
            this.btnOrdenTraspaso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdenTraspaso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdenTraspaso.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnOrdenTraspaso.Location = new System.Drawing.Point(3, 87);
            this.btnOrdenTraspaso.Name = "btnOrdenTraspaso";
            this.btnOrdenTraspaso.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnOrdenTraspaso.Size = new System.Drawing.Size(178, 22);
            this.btnOrdenTraspaso.TabIndex = 8;
            this.btnOrdenTraspaso.Tag = "MNU_INVE_ORDENTRASPA";
            this.btnOrdenTraspaso.Text = "Órden de Traspaso";
            this.btnOrdenTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenTraspaso.UseVisualStyleBackColor = false;
            this.btnOrdenTraspaso.Click += new System.EventHandler(this.btnOrdenTraspaso_Click);
            //
            // btnCalenadarioCompras
            //
            this.btnCalenadarioCompras.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCalenadarioCompras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalenadarioCompras.FlatAppearance.BorderSize = 0;
            this.btnCalenadarioCompras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalenadarioCompras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalenadarioCompras.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCalenadarioCompras.Location = new System.Drawing.Point(3, 115);
            this.btnCalenadarioCompras.Name = "btnCalenadarioCompras";
            this.btnCalenadarioCompras.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCalenadarioCompras.Size = new System.Drawing.Size(178, 22);
            this.btnCalenadarioCompras.TabIndex = 9;
            this.btnCalenadarioCompras.Tag = "MNU_INVE_CALCOMPRAS";
            this.btnCalenadarioCompras.Text = "Calendario de Compras";
            this.btnCalenadarioCompras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalenadarioCompras.UseVisualStyleBackColor = false;
            this.btnCalenadarioCompras.Click += new System.EventHandler(this.btnCalenadarioCompras_Click);
            //
            // btnCalendarioConteo
            //
            this.btnCalendarioConteo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCalendarioConteo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalendarioConteo.FlatAppearance.BorderSize = 0;
            this.btnCalendarioConteo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalendarioConteo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalendarioConteo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCalendarioConteo.Location = new System.Drawing.Point(3, 143);
            this.btnCalendarioConteo.Name = "btnCalendarioConteo";
            this.btnCalendarioConteo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCalendarioConteo.Size = new System.Drawing.Size(178, 22);
            this.btnCalendarioConteo.TabIndex = 10;
            this.btnCalendarioConteo.Tag = "MNU_INVE_CALCONTEO";
            this.btnCalendarioConteo.Text = "Calendario de Conteo";
            this.btnCalendarioConteo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalendarioConteo.UseVisualStyleBackColor = false;
            this.btnCalendarioConteo.Click += new System.EventHandler(this.btnCalendarioConteo_Click);
            //
            // btnClasificar
            //
            this.btnClasificar.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClasificar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClasificar.FlatAppearance.BorderSize = 0;
            this.btnClasificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClasificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClasificar.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnClasificar.Location = new System.Drawing.Point(3, 171);
            this.btnClasificar.Name = "btnClasificar";
            this.btnClasificar.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnClasificar.Size = new System.Drawing.Size(178, 22);
            this.btnClasificar.TabIndex = 11;
            this.btnClasificar.Tag = "MNU_INVE_CLASIFICA";
            this.btnClasificar.Text = "Clasificar A y B";
            this.btnClasificar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClasificar.UseVisualStyleBackColor = false;
            this.btnClasificar.Click += new System.EventHandler(this.btnClasificar_Click);
            //
            // btnFaltantes
            //
            this.btnFaltantes.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFaltantes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFaltantes.FlatAppearance.BorderSize = 0;
            this.btnFaltantes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFaltantes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFaltantes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnFaltantes.Location = new System.Drawing.Point(3, 199);
            this.btnFaltantes.Name = "btnFaltantes";
            this.btnFaltantes.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnFaltantes.Size = new System.Drawing.Size(178, 22);
            this.btnFaltantes.TabIndex = 12;
            this.btnFaltantes.Tag = "MNU_INVE_FALTANTE";
            this.btnFaltantes.Text = "Faltantes";
            this.btnFaltantes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFaltantes.UseVisualStyleBackColor = false;
            this.btnFaltantes.Click += new System.EventHandler(this.btnFaltantes_Click);
            //
            // btnUsoInterno
            //
            this.btnUsoInterno.BackColor = System.Drawing.Color.Gainsboro;
            this.btnUsoInterno.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUsoInterno.FlatAppearance.BorderSize = 0;
            this.btnUsoInterno.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUsoInterno.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnUsoInterno.Location = new System.Drawing.Point(3, 227);
            this.btnUsoInterno.Name = "btnUsoInterno";
            this.btnUsoInterno.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnUsoInterno.Size = new System.Drawing.Size(178, 22);
            this.btnUsoInterno.TabIndex = 13;
            this.btnUsoInterno.Tag = "MNU_INVE_USO_INTERNO";
            this.btnUsoInterno.Text = "Uso Interno";
            this.btnUsoInterno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUsoInterno.UseVisualStyleBackColor = false;
            this.btnUsoInterno.Click += new System.EventHandler(this.btnUsoInterno_Click);
            //
            // btnRequisicion
            //
            this.btnRequisicion.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRequisicion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRequisicion.FlatAppearance.BorderSize = 0;
            this.btnRequisicion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRequisicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRequisicion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRequisicion.Location = new System.Drawing.Point(3, 255);
            this.btnRequisicion.Name = "btnRequisicion";
            this.btnRequisicion.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnRequisicion.Size = new System.Drawing.Size(178, 22);
            this.btnRequisicion.TabIndex = 14;
            this.btnRequisicion.Tag = "MNU_INVE_REQUISICION";
            this.btnRequisicion.Text = "Requisición";
            this.btnRequisicion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRequisicion.UseVisualStyleBackColor = false;
            this.btnRequisicion.Click += new System.EventHandler(this.btnRequisicion_Click);
            //
            // btnMaterialDaniado
            //
            this.btnMaterialDaniado.BackColor = System.Drawing.Color.Gainsboro;
            this.btnMaterialDaniado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMaterialDaniado.FlatAppearance.BorderSize = 0;
            this.btnMaterialDaniado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaterialDaniado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMaterialDaniado.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnMaterialDaniado.Location = new System.Drawing.Point(3, 283);
            this.btnMaterialDaniado.Name = "btnMaterialDaniado";
            this.btnMaterialDaniado.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMaterialDaniado.Size = new System.Drawing.Size(178, 22);
            this.btnMaterialDaniado.TabIndex = 15;
            this.btnMaterialDaniado.Tag = "MNU_INVE_MAT_DAN";
            this.btnMaterialDaniado.Text = "Material Dañado";
            this.btnMaterialDaniado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaterialDaniado.UseVisualStyleBackColor = false;
            this.btnMaterialDaniado.Click += new System.EventHandler(this.btnMaterialDaniado_Click);
            //
            // btnInventarioNegativo
            //
            this.btnInventarioNegativo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnInventarioNegativo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInventarioNegativo.FlatAppearance.BorderSize = 0;
            this.btnInventarioNegativo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInventarioNegativo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInventarioNegativo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnInventarioNegativo.Location = new System.Drawing.Point(3, 311);
            this.btnInventarioNegativo.Name = "btnInventarioNegativo";
            this.btnInventarioNegativo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnInventarioNegativo.Size = new System.Drawing.Size(178, 22);
            this.btnInventarioNegativo.TabIndex = 16;
            this.btnInventarioNegativo.Tag = "MNU_INVE_NEGATIVO";
            this.btnInventarioNegativo.Text = "Inventario negativo";
            this.btnInventarioNegativo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInventarioNegativo.UseVisualStyleBackColor = false;
            this.btnInventarioNegativo.Click += new System.EventHandler(this.btnInventarioNegativo_Click);
            //
            // btnProduccion
            //
            this.btnProduccion.BackColor = System.Drawing.Color.Gainsboro;
            this.btnProduccion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProduccion.FlatAppearance.BorderSize = 0;
            this.btnProduccion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProduccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProduccion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnProduccion.Location = new System.Drawing.Point(3, 339);
            this.btnProduccion.Name = "btnProduccion";
            this.btnProduccion.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnProduccion.Size = new System.Drawing.Size(178, 22);
            this.btnProduccion.TabIndex = 17;
            this.btnProduccion.Tag = "MNU_INVE_PRODUCCION";
            this.btnProduccion.Text = "Producción";
            this.btnProduccion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProduccion.UseVisualStyleBackColor = false;
            this.btnProduccion.Click += new System.EventHandler(this.btnProduccion_Click);
            //
            // button4
            //
            this.button4.BackColor = System.Drawing.Color.Gainsboro;
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button4.Location = new System.Drawing.Point(3, 367);
            this.button4.Name = "button4";
            this.button4.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.button4.Size = new System.Drawing.Size(178, 22);
            this.button4.TabIndex = 18;
            this.button4.Tag = "MNU_INVE_AJUSTE_INVE";
            this.button4.Text = "Ajustes";
            this.button4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            //
            // flpFinanciero
            //
            this.flpFinanciero.AutoSize = true;
            this.flpFinanciero.Controls.Add(this.btnFinanciero);
            this.flpFinanciero.Controls.Add(this.flpSubMenuFinanciero);
            this.flpFinanciero.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpFinanciero.Location = new System.Drawing.Point(0, 994);
            this.flpFinanciero.Name = "flpFinanciero";
            this.flpFinanciero.Size = new System.Drawing.Size(183, 355);
            this.flpFinanciero.TabIndex = 95;
            //
            // btnFinanciero
            //
            this.btnFinanciero.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnFinanciero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinanciero.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnFinanciero.FlatAppearance.BorderSize = 0;
            this.btnFinanciero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinanciero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinanciero.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnFinanciero.Image = ((System.Drawing.Image)(resources.GetObject("btnFinanciero.Image")));
            this.btnFinanciero.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinanciero.Location = new System.Drawing.Point(3, 3);
            this.btnFinanciero.Name = "btnFinanciero";
            this.btnFinanciero.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnFinanciero.Size = new System.Drawing.Size(184, 35);
            this.btnFinanciero.TabIndex = 10;
            this.btnFinanciero.Tag = "MNU_FINA";
            this.btnFinanciero.Text = "Financiero";
            this.btnFinanciero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinanciero.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFinanciero.UseVisualStyleBackColor = false;
            this.btnFinanciero.Click += new System.EventHandler(this.btnFinanciero_Click_1);
            //
            // flpSubMenuFinanciero
            //
            this.flpSubMenuFinanciero.AutoSize = true;
            this.flpSubMenuFinanciero.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuFinanciero.WrapContents = false;
            this.flpSubMenuFinanciero.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuFinanciero.Controls.Add(this.btnFinancieroCreditos);
            this.flpSubMenuFinanciero.Controls.Add(this.btnRetiros);
            this.flpSubMenuFinanciero.Controls.Add(this.btnVales);
            this.flpSubMenuFinanciero.Controls.Add(this.btnPagosLiquidaciones);
            this.flpSubMenuFinanciero.Controls.Add(this.btnFinancieroEgresos);
            this.flpSubMenuFinanciero.Controls.Add(this.btnFinancieroCamiones);
            this.flpSubMenuFinanciero.Controls.Add(this.btnSueldos);
            this.flpSubMenuFinanciero.Controls.Add(this.btnSaldoFavor);
            this.flpSubMenuFinanciero.Controls.Add(this.btnDespago);
            this.flpSubMenuFinanciero.Controls.Add(this.btnExtras);
            this.flpSubMenuFinanciero.Controls.Add(this.btnAjustarRetiro);
            this.flpSubMenuFinanciero.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuFinanciero.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuFinanciero.Name = "flpSubMenuFinanciero";
            this.flpSubMenuFinanciero.Size = new System.Drawing.Size(184, 308);
            this.flpSubMenuFinanciero.TabIndex = 95;
            //
            // btnFinancieroCreditos
            //
            this.btnFinancieroCreditos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFinancieroCreditos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinancieroCreditos.FlatAppearance.BorderSize = 0;
            this.btnFinancieroCreditos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinancieroCreditos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinancieroCreditos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnFinancieroCreditos.Location = new System.Drawing.Point(3, 3);
        }
    }
}
