using System;
using System.Windows.Forms;
using Common.Contracts;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion, IOpenerPrincipalRemision, IOpenerTablero
    {
        /// <summary>
        /// Each button's Tag holds its menu permission code; sections stack top-docked.
        /// </summary>
        void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            // 
            // btnFinancieroCreditos
            // 
            this.btnFinancieroCreditos.Name = "btnFinancieroCreditos";
            this.btnFinancieroCreditos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnFinancieroCreditos.Size = new System.Drawing.Size(178, 22);
            this.btnFinancieroCreditos.TabIndex = 8;
            this.btnFinancieroCreditos.Tag = "MNU_FINA_CREDITO";
            this.btnFinancieroCreditos.Text = "Creditos";
            this.btnFinancieroCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinancieroCreditos.UseVisualStyleBackColor = false;
            this.btnFinancieroCreditos.Click += new System.EventHandler(this.btnFinancieroCreditos_Click);
            // 
            // btnRetiros
            // 
            this.btnRetiros.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRetiros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRetiros.FlatAppearance.BorderSize = 0;
            this.btnRetiros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetiros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetiros.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRetiros.Location = new System.Drawing.Point(3, 31);
            this.btnRetiros.Name = "btnRetiros";
            this.btnRetiros.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnRetiros.Size = new System.Drawing.Size(178, 22);
            this.btnRetiros.TabIndex = 12;
            this.btnRetiros.Tag = "MNU_FINA_RETIRO";
            this.btnRetiros.Text = "Retiros";
            this.btnRetiros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRetiros.UseVisualStyleBackColor = false;
            this.btnRetiros.Click += new System.EventHandler(this.btnRetiros_Click);
            // 
            // btnVales
            // 
            this.btnVales.BackColor = System.Drawing.Color.Gainsboro;
            this.btnVales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVales.FlatAppearance.BorderSize = 0;
            this.btnVales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVales.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnVales.Location = new System.Drawing.Point(3, 59);
            this.btnVales.Name = "btnVales";
            this.btnVales.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnVales.Size = new System.Drawing.Size(178, 22);
            this.btnVales.TabIndex = 14;
            this.btnVales.Tag = "MNU_FINA_VALES";
            this.btnVales.Text = "Vales";
            this.btnVales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVales.UseVisualStyleBackColor = false;
            this.btnVales.Click += new System.EventHandler(this.btnVales_Click);
            // 
            // btnPagosLiquidaciones
            // 
            this.btnPagosLiquidaciones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnPagosLiquidaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagosLiquidaciones.FlatAppearance.BorderSize = 0;
            this.btnPagosLiquidaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagosLiquidaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagosLiquidaciones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnPagosLiquidaciones.Location = new System.Drawing.Point(3, 87);
            this.btnPagosLiquidaciones.Name = "btnPagosLiquidaciones";
            this.btnPagosLiquidaciones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnPagosLiquidaciones.Size = new System.Drawing.Size(178, 22);
            this.btnPagosLiquidaciones.TabIndex = 5;
            this.btnPagosLiquidaciones.Tag = "MNU_FINA_PAGOS";
            this.btnPagosLiquidaciones.Text = "Pagos y Liquidaciones";
            this.btnPagosLiquidaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPagosLiquidaciones.UseVisualStyleBackColor = false;
            this.btnPagosLiquidaciones.Click += new System.EventHandler(this.btnPagosLiquidaciones_Click);
            // 
            // btnFinancieroEgresos
            // 
            this.btnFinancieroEgresos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFinancieroEgresos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinancieroEgresos.FlatAppearance.BorderSize = 0;
            this.btnFinancieroEgresos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinancieroEgresos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinancieroEgresos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnFinancieroEgresos.Location = new System.Drawing.Point(3, 115);
            this.btnFinancieroEgresos.Name = "btnFinancieroEgresos";
            this.btnFinancieroEgresos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnFinancieroEgresos.Size = new System.Drawing.Size(178, 22);
            this.btnFinancieroEgresos.TabIndex = 6;
            this.btnFinancieroEgresos.Tag = "MNU_FINA_EGRESO";
            this.btnFinancieroEgresos.Text = "Egresos";
            this.btnFinancieroEgresos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinancieroEgresos.UseVisualStyleBackColor = false;
            this.btnFinancieroEgresos.Click += new System.EventHandler(this.btnFinancieroEgresos_Click);
            // 
            // btnFinancieroCamiones
            // 
            this.btnFinancieroCamiones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFinancieroCamiones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinancieroCamiones.FlatAppearance.BorderSize = 0;
            this.btnFinancieroCamiones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinancieroCamiones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinancieroCamiones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnFinancieroCamiones.Location = new System.Drawing.Point(3, 143);
            this.btnFinancieroCamiones.Name = "btnFinancieroCamiones";
            this.btnFinancieroCamiones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnFinancieroCamiones.Size = new System.Drawing.Size(178, 22);
            this.btnFinancieroCamiones.TabIndex = 7;
            this.btnFinancieroCamiones.Tag = "MNU_FINA_CAMION";
            this.btnFinancieroCamiones.Text = "Camiones";
            this.btnFinancieroCamiones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinancieroCamiones.UseVisualStyleBackColor = false;
            this.btnFinancieroCamiones.Click += new System.EventHandler(this.btnFinancieroCamiones_Click);
            // 
            // btnSueldos
            // 
            this.btnSueldos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSueldos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSueldos.FlatAppearance.BorderSize = 0;
            this.btnSueldos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSueldos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSueldos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnSueldos.Location = new System.Drawing.Point(3, 171);
            this.btnSueldos.Name = "btnSueldos";
            this.btnSueldos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnSueldos.Size = new System.Drawing.Size(178, 22);
            this.btnSueldos.TabIndex = 9;
            this.btnSueldos.Tag = "MNU_FINA_SUELDO";
            this.btnSueldos.Text = "Sueldos y Salarios";
            this.btnSueldos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSueldos.UseVisualStyleBackColor = false;
            this.btnSueldos.Click += new System.EventHandler(this.btnSueldos_Click);
            // btnSaldoFavor
            // 
            this.btnSaldoFavor.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSaldoFavor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaldoFavor.FlatAppearance.BorderSize = 0;
            this.btnSaldoFavor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaldoFavor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaldoFavor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnSaldoFavor.Location = new System.Drawing.Point(3, 199);
            this.btnSaldoFavor.Name = "btnSaldoFavor";
            this.btnSaldoFavor.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnSaldoFavor.Size = new System.Drawing.Size(178, 22);
            this.btnSaldoFavor.TabIndex = 15;
            this.btnSaldoFavor.Tag = "MNU_FINA_SALDO_FAVOR";
            this.btnSaldoFavor.Text = "Saldo a Favor";
            this.btnSaldoFavor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaldoFavor.UseVisualStyleBackColor = false;
            this.btnSaldoFavor.Click += new System.EventHandler(this.btnSaldoFavor_Click);
            // 
            // btnDespago
            // 
            this.btnDespago.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDespago.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDespago.FlatAppearance.BorderSize = 0;
            this.btnDespago.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDespago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDespago.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDespago.Location = new System.Drawing.Point(3, 227);
            this.btnDespago.Name = "btnDespago";
            this.btnDespago.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnDespago.Size = new System.Drawing.Size(178, 22);
            this.btnDespago.TabIndex = 16;
            this.btnDespago.Tag = "MNU_FINA_DESPAGO";
            this.btnDespago.Text = "Despago";
            this.btnDespago.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDespago.UseVisualStyleBackColor = false;
            this.btnDespago.Click += new System.EventHandler(this.btnDespago_Click);
            // 
            // btnExtras
            // 
            this.btnExtras.BackColor = System.Drawing.Color.Gainsboro;
            this.btnExtras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtras.FlatAppearance.BorderSize = 0;
            this.btnExtras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExtras.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnExtras.Location = new System.Drawing.Point(3, 255);
            this.btnExtras.Name = "btnExtras";
            this.btnExtras.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnExtras.Size = new System.Drawing.Size(178, 22);
            this.btnExtras.TabIndex = 17;
            this.btnExtras.Tag = "MNU_FINA_EXTRAS";
            this.btnExtras.Text = "Extras";
            this.btnExtras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtras.UseVisualStyleBackColor = false;
            this.btnExtras.Click += new System.EventHandler(this.btnExtras_Click);
            // 
            // btnAjustarRetiro
            // 
            this.btnAjustarRetiro.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAjustarRetiro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAjustarRetiro.FlatAppearance.BorderSize = 0;
            this.btnAjustarRetiro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAjustarRetiro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAjustarRetiro.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAjustarRetiro.Location = new System.Drawing.Point(3, 283);
            this.btnAjustarRetiro.Name = "btnAjustarRetiro";
            this.btnAjustarRetiro.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAjustarRetiro.Size = new System.Drawing.Size(178, 22);
            this.btnAjustarRetiro.TabIndex = 18;
            this.btnAjustarRetiro.Tag = "MNU_FINA_AJUSTE";
            this.btnAjustarRetiro.Text = "Ajustar Retiro";
            this.btnAjustarRetiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAjustarRetiro.UseVisualStyleBackColor = false;
            this.btnAjustarRetiro.Click += new System.EventHandler(this.btnAjustarRetiro_Click);
            // 
            // flpCatalogos
            // 
            this.flpCatalogos.AutoSize = true;
            this.flpCatalogos.Controls.Add(this.btnCatalogos);
            this.flpCatalogos.Controls.Add(this.flpSubMenuCatalogos);
            this.flpCatalogos.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpCatalogos.Location = new System.Drawing.Point(0, 527);
            this.flpCatalogos.Name = "flpCatalogos";
            this.flpCatalogos.Size = new System.Drawing.Size(183, 467);
            this.flpCatalogos.TabIndex = 95;
            // 
            // btnCatalogos
            // 
            this.btnCatalogos.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnCatalogos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCatalogos.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCatalogos.FlatAppearance.BorderSize = 0;
            this.btnCatalogos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatalogos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCatalogos.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCatalogos.Image = ((System.Drawing.Image)(resources.GetObject("btnCatalogos.Image")));
            this.btnCatalogos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatalogos.Location = new System.Drawing.Point(3, 3);
            this.btnCatalogos.Name = "btnCatalogos";
            this.btnCatalogos.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnCatalogos.Size = new System.Drawing.Size(184, 35);
            this.btnCatalogos.TabIndex = 8;
            this.btnCatalogos.Tag = "MNU_CATA";
            this.btnCatalogos.Text = "Catálogos";
            this.btnCatalogos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatalogos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCatalogos.UseVisualStyleBackColor = false;
            this.btnCatalogos.Click += new System.EventHandler(this.btnFinanciero_Click);
            // 
            // flpSubMenuCatalogos
            // 
            this.flpSubMenuCatalogos.AutoSize = true;
            this.flpSubMenuCatalogos.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuCatalogos.WrapContents = false;
            this.flpSubMenuCatalogos.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuCatalogos.Controls.Add(this.btnProductos);
            this.flpSubMenuCatalogos.Controls.Add(this.btnClientes);
            this.flpSubMenuCatalogos.Controls.Add(this.btnColonias);
            this.flpSubMenuCatalogos.Controls.Add(this.btnMunicipios);
            this.flpSubMenuCatalogos.Controls.Add(this.btnLineas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnSublineas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnMarcas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnAreas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnUbicaciones);
            this.flpSubMenuCatalogos.Controls.Add(this.btnProveedores);
            this.flpSubMenuCatalogos.Controls.Add(this.btnSucursales);
            this.flpSubMenuCatalogos.Controls.Add(this.btnCatPromociones);
            this.flpSubMenuCatalogos.Controls.Add(this.btnParametros);
            this.flpSubMenuCatalogos.Controls.Add(this.btnPaquetes);
            this.flpSubMenuCatalogos.Controls.Add(this.btnCatalogoUniformes);
            this.flpSubMenuCatalogos.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuCatalogos.Name = "flpSubMenuCatalogos";
            this.flpSubMenuCatalogos.Size = new System.Drawing.Size(184, 420);
            this.flpSubMenuCatalogos.TabIndex = 95;
            // 
            // btnProductos
            // 
            this.btnProductos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductos.FlatAppearance.BorderSize = 0;
            this.btnProductos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProductos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnProductos.Location = new System.Drawing.Point(3, 3);
            this.btnProductos.Name = "btnProductos";
            this.btnProductos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnProductos.Size = new System.Drawing.Size(178, 22);
            this.btnProductos.TabIndex = 9;
            this.btnProductos.Tag = "MNU_CATA_PRODUCTO";
            this.btnProductos.Text = "Productos";
            this.btnProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProductos.UseVisualStyleBackColor = false;
            this.btnProductos.Click += new System.EventHandler(this.btnProductos_Click_1);
            // 
            // btnClientes
            // 
            this.btnClientes.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClientes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClientes.FlatAppearance.BorderSize = 0;
            this.btnClientes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClientes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClientes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnClientes.Location = new System.Drawing.Point(3, 31);
            this.btnClientes.Name = "btnClientes";
            this.btnClientes.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnClientes.Size = new System.Drawing.Size(178, 22);
            this.btnClientes.TabIndex = 5;
            this.btnClientes.Tag = "MNU_CATA_CLIENTE";
            this.btnClientes.Text = "Clientes";
            this.btnClientes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClientes.UseVisualStyleBackColor = false;
            this.btnClientes.Click += new System.EventHandler(this.btnClientes_Click);
            // 
            // btnColonias
            // 
            this.btnColonias.BackColor = System.Drawing.Color.Gainsboro;
            this.btnColonias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnColonias.FlatAppearance.BorderSize = 0;
            this.btnColonias.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColonias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnColonias.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnColonias.Location = new System.Drawing.Point(3, 59);
            this.btnColonias.Name = "btnColonias";
            this.btnColonias.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnColonias.Size = new System.Drawing.Size(178, 22);
            this.btnColonias.TabIndex = 13;
            this.btnColonias.Tag = "MNU_CATA_COLONIA";
            this.btnColonias.Text = "Colonias";
            this.btnColonias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColonias.UseVisualStyleBackColor = false;
            this.btnColonias.Click += new System.EventHandler(this.btnColonias_Click);
            // 
            // btnMunicipios
            // 
            this.btnMunicipios.BackColor = System.Drawing.Color.Gainsboro;
            this.btnMunicipios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMunicipios.FlatAppearance.BorderSize = 0;
            this.btnMunicipios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMunicipios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMunicipios.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnMunicipios.Location = new System.Drawing.Point(3, 87);
            this.btnMunicipios.Name = "btnMunicipios";
            this.btnMunicipios.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMunicipios.Size = new System.Drawing.Size(178, 22);
            this.btnMunicipios.TabIndex = 12;
            this.btnMunicipios.Tag = "MNU_CATA_MUNICIPIO";
            this.btnMunicipios.Text = "Municipios";
            this.btnMunicipios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMunicipios.UseVisualStyleBackColor = false;
            this.btnMunicipios.Click += new System.EventHandler(this.btnMunicipios_Click);
            // 
            // btnLineas
            // 
            this.btnLineas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnLineas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLineas.FlatAppearance.BorderSize = 0;
            this.btnLineas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLineas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnLineas.Location = new System.Drawing.Point(3, 115);
            this.btnLineas.Name = "btnLineas";
            this.btnLineas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnLineas.Size = new System.Drawing.Size(178, 22);
            this.btnLineas.TabIndex = 6;
            this.btnLineas.Tag = "MNU_CATA_LINEA";
            this.btnLineas.Text = "Lineas";
            this.btnLineas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLineas.UseVisualStyleBackColor = false;
            this.btnLineas.Click += new System.EventHandler(this.btnLineas_Click);
            // 
            // btnSublineas
            // 
            this.btnSublineas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSublineas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSublineas.FlatAppearance.BorderSize = 0;
            this.btnSublineas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSublineas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSublineas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnSublineas.Location = new System.Drawing.Point(3, 143);
            this.btnSublineas.Name = "btnSublineas";
            this.btnSublineas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnSublineas.Size = new System.Drawing.Size(178, 22);
            this.btnSublineas.TabIndex = 18;
            this.btnSublineas.Tag = "MNU_CATA_SUBLINEA";
            this.btnSublineas.Text = "Sublíneas";
            this.btnSublineas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSublineas.UseVisualStyleBackColor = false;
            this.btnSublineas.Click += new System.EventHandler(this.btnSublineas_Click);
            // 
            // btnMarcas
            // 
            this.btnMarcas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnMarcas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMarcas.FlatAppearance.BorderSize = 0;
            this.btnMarcas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMarcas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarcas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnMarcas.Location = new System.Drawing.Point(3, 171);
            this.btnMarcas.Name = "btnMarcas";
            this.btnMarcas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMarcas.Size = new System.Drawing.Size(178, 22);
            this.btnMarcas.TabIndex = 7;
            this.btnMarcas.Tag = "MNU_CATA_MARCA";
            this.btnMarcas.Text = "Marcas";
            this.btnMarcas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMarcas.UseVisualStyleBackColor = false;
            this.btnMarcas.Click += new System.EventHandler(this.btnMarcas_Click);
            // 
            // btnAreas
            // 
            this.btnAreas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAreas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAreas.FlatAppearance.BorderSize = 0;
            this.btnAreas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAreas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAreas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAreas.Location = new System.Drawing.Point(3, 199);
            this.btnAreas.Name = "btnAreas";
            this.btnAreas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAreas.Size = new System.Drawing.Size(178, 22);
            this.btnAreas.TabIndex = 20;
            this.btnAreas.Tag = "MNU_CATA_AREA";
            this.btnAreas.Text = "Áreas";
            this.btnAreas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAreas.UseVisualStyleBackColor = false;
            this.btnAreas.Click += new System.EventHandler(this.btnAreas_Click);
            // 
            // btnUbicaciones
            // 
            this.btnUbicaciones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnUbicaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUbicaciones.FlatAppearance.BorderSize = 0;
            this.btnUbicaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUbicaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUbicaciones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnUbicaciones.Location = new System.Drawing.Point(3, 227);
            this.btnUbicaciones.Name = "btnUbicaciones";
            this.btnUbicaciones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnUbicaciones.Size = new System.Drawing.Size(178, 22);
            this.btnUbicaciones.TabIndex = 19;
            this.btnUbicaciones.Tag = "MNU_CATA_UBICACION";
            this.btnUbicaciones.Text = "Ubicaciones";
            this.btnUbicaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUbicaciones.UseVisualStyleBackColor = false;
            this.btnUbicaciones.Click += new System.EventHandler(this.btnUbicaciones_Click);
            // 
            // btnProveedores
            // 
            this.btnProveedores.BackColor = System.Drawing.Color.Gainsboro;
            this.btnProveedores.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProveedores.FlatAppearance.BorderSize = 0;
            this.btnProveedores.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProveedores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProveedores.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnProveedores.Location = new System.Drawing.Point(3, 255);
            this.btnProveedores.Name = "btnProveedores";
            this.btnProveedores.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnProveedores.Size = new System.Drawing.Size(178, 22);
            this.btnProveedores.TabIndex = 8;
            this.btnProveedores.Tag = "MNU_CATA_PROVEEDOR";
            this.btnProveedores.Text = "Proveedores";
            this.btnProveedores.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProveedores.UseVisualStyleBackColor = false;
            this.btnProveedores.Click += new System.EventHandler(this.btnProveedores_Click);
            // 
            // btnSucursales
            // 
            this.btnSucursales.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSucursales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSucursales.FlatAppearance.BorderSize = 0;
            this.btnSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSucursales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSucursales.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnSucursales.Location = new System.Drawing.Point(3, 283);
            this.btnSucursales.Name = "btnSucursales";
            this.btnSucursales.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnSucursales.Size = new System.Drawing.Size(178, 22);
            this.btnSucursales.TabIndex = 14;
            this.btnSucursales.Tag = "MNU_CATA_SUCURSAL";
            this.btnSucursales.Text = "Sucursales";
            this.btnSucursales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSucursales.UseVisualStyleBackColor = false;
            this.btnSucursales.Click += new System.EventHandler(this.btnSucursales_Click);
            // 
            // btnCatPromociones
            // 
            this.btnCatPromociones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCatPromociones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCatPromociones.FlatAppearance.BorderSize = 0;
            this.btnCatPromociones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatPromociones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCatPromociones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCatPromociones.Location = new System.Drawing.Point(3, 311);
            this.btnCatPromociones.Name = "btnCatPromociones";
            this.btnCatPromociones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCatPromociones.Size = new System.Drawing.Size(178, 22);
            this.btnCatPromociones.TabIndex = 21;
            this.btnCatPromociones.Tag = "MNU_CATA_PROMO";
            this.btnCatPromociones.Text = "Promociones";
            this.btnCatPromociones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatPromociones.UseVisualStyleBackColor = false;
            this.btnCatPromociones.Click += new System.EventHandler(this.btnCatPromociones_Click);
            // 
            // btnParametros
            // 
            this.btnParametros.BackColor = System.Drawing.Color.Gainsboro;
            this.btnParametros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnParametros.FlatAppearance.BorderSize = 0;
            this.btnParametros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParametros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParametros.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnParametros.Location = new System.Drawing.Point(3, 339);
            this.btnParametros.Name = "btnParametros";
            this.btnParametros.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnParametros.Size = new System.Drawing.Size(178, 22);
            this.btnParametros.TabIndex = 17;
            this.btnParametros.Tag = "MNU_CATA_PARAMETRO";
            this.btnParametros.Text = "Parámetros";
            this.btnParametros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnParametros.UseVisualStyleBackColor = false;
            this.btnParametros.Click += new System.EventHandler(this.btnParametros_Click);
            // 
            // btnPaquetes
            // 
            this.btnPaquetes.BackColor = System.Drawing.Color.Gainsboro;
            this.btnPaquetes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPaquetes.FlatAppearance.BorderSize = 0;
            this.btnPaquetes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPaquetes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPaquetes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnPaquetes.Location = new System.Drawing.Point(3, 367);
            this.btnPaquetes.Name = "btnPaquetes";
            this.btnPaquetes.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnPaquetes.Size = new System.Drawing.Size(178, 22);
            this.btnPaquetes.TabIndex = 22;
            this.btnPaquetes.Tag = "MNU_CATA_PAQUE";
            this.btnPaquetes.Text = "Paquetes";
            this.btnPaquetes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaquetes.UseVisualStyleBackColor = false;
            this.btnPaquetes.Click += new System.EventHandler(this.btnPaquetes_Click);
            // 
            // btnCatalogoUniformes
            // 
            this.btnCatalogoUniformes.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCatalogoUniformes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCatalogoUniformes.FlatAppearance.BorderSize = 0;
            this.btnCatalogoUniformes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatalogoUniformes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCatalogoUniformes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCatalogoUniformes.Location = new System.Drawing.Point(3, 395);
            this.btnCatalogoUniformes.Name = "btnCatalogoUniformes";
            this.btnCatalogoUniformes.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCatalogoUniformes.Size = new System.Drawing.Size(178, 22);
            this.btnCatalogoUniformes.TabIndex = 23;
            this.btnCatalogoUniformes.Tag = "MNU_CATA_UNIFORMES";
            this.btnCatalogoUniformes.Text = "Uniformes";
            this.btnCatalogoUniformes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatalogoUniformes.UseVisualStyleBackColor = false;
            this.btnCatalogoUniformes.Click += new System.EventHandler(this.btnCatalogoUniformes_Click);
            // 
            // flpVentas
            // 
            this.flpVentas.AutoSize = true;
            this.flpVentas.Controls.Add(this.btnVentas);
            this.flpVentas.Controls.Add(this.flpSubMenuVentas);
            this.flpVentas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpVentas.Location = new System.Drawing.Point(0, 312);
            this.flpVentas.Name = "flpVentas";
            this.flpVentas.Size = new System.Drawing.Size(183, 215);
            this.flpVentas.TabIndex = 95;
            // 
            // btnVentas
            // 
            this.btnVentas.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnVentas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVentas.FlatAppearance.BorderSize = 0;
            this.btnVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVentas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVentas.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnVentas.Image = ((System.Drawing.Image)(resources.GetObject("btnVentas.Image")));
            this.btnVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVentas.Location = new System.Drawing.Point(3, 3);
            this.btnVentas.Name = "btnVentas";
            this.btnVentas.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnVentas.Size = new System.Drawing.Size(183, 35);
            this.btnVentas.TabIndex = 5;
            this.btnVentas.Tag = "MNU_VENT";
            this.btnVentas.Text = "Ventas";
            this.btnVentas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVentas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVentas.UseVisualStyleBackColor = false;
            this.btnVentas.Click += new System.EventHandler(this.btnCatalogos_Click);
            // 
            // flpSubMenuVentas
            // 
            this.flpSubMenuVentas.AutoSize = true;
            this.flpSubMenuVentas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuVentas.WrapContents = false;
            this.flpSubMenuVentas.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuVentas.Controls.Add(this.btnPedidos);
            this.flpSubMenuVentas.Controls.Add(this.btnPresupuestos);
            this.flpSubMenuVentas.Controls.Add(this.btnTraspasos);
            this.flpSubMenuVentas.Controls.Add(this.btnDevoluciones);
            this.flpSubMenuVentas.Controls.Add(this.btnVentaAtipica);
            this.flpSubMenuVentas.Controls.Add(this.btnEnviarParaCobro);
            this.flpSubMenuVentas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuVentas.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuVentas.Name = "flpSubMenuVentas";
            this.flpSubMenuVentas.Size = new System.Drawing.Size(184, 168);
            this.flpSubMenuVentas.TabIndex = 95;
            // 
            // btnPedidos
            // 
            this.btnPedidos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnPedidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPedidos.FlatAppearance.BorderSize = 0;
            this.btnPedidos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPedidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPedidos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnPedidos.Location = new System.Drawing.Point(3, 3);
            this.btnPedidos.Name = "btnPedidos";
            this.btnPedidos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnPedidos.Size = new System.Drawing.Size(178, 22);
            this.btnPedidos.TabIndex = 5;
            this.btnPedidos.Tag = "MNU_VENT_PEDIDO";
            this.btnPedidos.Text = "Pedidos";
            this.btnPedidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidos.UseVisualStyleBackColor = false;
            this.btnPedidos.Click += new System.EventHandler(this.btnPedidos_Click);
            // 
            // btnPresupuestos
            // 
            this.btnPresupuestos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnPresupuestos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresupuestos.FlatAppearance.BorderSize = 0;
            this.btnPresupuestos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPresupuestos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPresupuestos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnPresupuestos.Location = new System.Drawing.Point(3, 31);
            this.btnPresupuestos.Name = "btnPresupuestos";
            this.btnPresupuestos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnPresupuestos.Size = new System.Drawing.Size(178, 22);
            this.btnPresupuestos.TabIndex = 7;
            this.btnPresupuestos.Tag = "MNU_VENT_PRESUPUESTO";
            this.btnPresupuestos.Text = "Presupuestos";
            this.btnPresupuestos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPresupuestos.UseVisualStyleBackColor = false;
            this.btnPresupuestos.Click += new System.EventHandler(this.btnPresupuestos_Click);
            // 
            // btnTraspasos
            // 
            this.btnTraspasos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTraspasos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTraspasos.FlatAppearance.BorderSize = 0;
            this.btnTraspasos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTraspasos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTraspasos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTraspasos.Location = new System.Drawing.Point(3, 59);
            this.btnTraspasos.Name = "btnTraspasos";
            this.btnTraspasos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTraspasos.Size = new System.Drawing.Size(178, 22);
            this.btnTraspasos.TabIndex = 8;
            this.btnTraspasos.Tag = "MNU_VENT_TRASPASO";
            this.btnTraspasos.Text = "Traspasos";
            this.btnTraspasos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTraspasos.UseVisualStyleBackColor = false;
            this.btnTraspasos.Click += new System.EventHandler(this.btnTraspasos_Click);
            // 
            // btnDevoluciones
            // 
            this.btnDevoluciones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDevoluciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDevoluciones.FlatAppearance.BorderSize = 0;
            this.btnDevoluciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDevoluciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDevoluciones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDevoluciones.Location = new System.Drawing.Point(3, 87);
            this.btnDevoluciones.Name = "btnDevoluciones";
            this.btnDevoluciones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnDevoluciones.Size = new System.Drawing.Size(178, 22);
            this.btnDevoluciones.TabIndex = 9;
            this.btnDevoluciones.Tag = "MNU_VENT_DEVOLUCION";
            this.btnDevoluciones.Text = "Devoluciones";
            this.btnDevoluciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDevoluciones.UseVisualStyleBackColor = false;
            this.btnDevoluciones.Click += new System.EventHandler(this.btnDevoluciones_Click);
            // 
            // btnVentaAtipica
            // 
            this.btnVentaAtipica.BackColor = System.Drawing.Color.Gainsboro;
            this.btnVentaAtipica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVentaAtipica.FlatAppearance.BorderSize = 0;
            this.btnVentaAtipica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVentaAtipica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVentaAtipica.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnVentaAtipica.Location = new System.Drawing.Point(3, 115);
            this.btnVentaAtipica.Name = "btnVentaAtipica";
            this.btnVentaAtipica.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnVentaAtipica.Size = new System.Drawing.Size(178, 22);
            this.btnVentaAtipica.TabIndex = 10;
            this.btnVentaAtipica.Tag = "MNU_VENT_ATIPICA";
            this.btnVentaAtipica.Text = "Atípica";
            this.btnVentaAtipica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVentaAtipica.UseVisualStyleBackColor = false;
            this.btnVentaAtipica.Click += new System.EventHandler(this.btnVentaAtipica_Click);
            // 
            // btnEnviarParaCobro
            // 
            this.btnEnviarParaCobro.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEnviarParaCobro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarParaCobro.FlatAppearance.BorderSize = 0;
            this.btnEnviarParaCobro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarParaCobro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviarParaCobro.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnEnviarParaCobro.Location = new System.Drawing.Point(3, 143);
            this.btnEnviarParaCobro.Name = "btnEnviarParaCobro";
            this.btnEnviarParaCobro.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnEnviarParaCobro.Size = new System.Drawing.Size(178, 22);
            this.btnEnviarParaCobro.TabIndex = 11;
            this.btnEnviarParaCobro.Tag = "MNU_VENT_ENV_COB";
            this.btnEnviarParaCobro.Text = "Enviar para Cobro";
            this.btnEnviarParaCobro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarParaCobro.UseVisualStyleBackColor = false;
            this.btnEnviarParaCobro.Click += new System.EventHandler(this.btnEnviarParaCobro_Click);
            // 
            // flpAyuda
            // 
            this.flpAyuda.AutoSize = true;
            this.flpAyuda.Controls.Add(this.btnAyuda);
            this.flpAyuda.Controls.Add(this.flpSubMenuAyuda);
            this.flpAyuda.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpAyuda.Location = new System.Drawing.Point(0, 209);
            this.flpAyuda.Name = "flpAyuda";
            this.flpAyuda.Size = new System.Drawing.Size(183, 103);
            this.flpAyuda.TabIndex = 95;
            // 
            // btnAyuda
            // 
            this.btnAyuda.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnAyuda.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAyuda.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAyuda.FlatAppearance.BorderSize = 0;
            this.btnAyuda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAyuda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAyuda.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnAyuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAyuda.Image")));
            this.btnAyuda.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAyuda.Location = new System.Drawing.Point(3, 3);
            this.btnAyuda.Name = "btnAyuda";
            this.btnAyuda.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnAyuda.Size = new System.Drawing.Size(184, 35);
            this.btnAyuda.TabIndex = 16;
            this.btnAyuda.Tag = "MNU_AYUD";
            this.btnAyuda.Text = "Acerca de ...";
            this.btnAyuda.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAyuda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAyuda.UseVisualStyleBackColor = false;
            this.btnAyuda.Click += new System.EventHandler(this.btnAyuda_Click);
            // 
            // flpSubMenuAyuda
            // 
            this.flpSubMenuAyuda.AutoSize = true;
            this.flpSubMenuAyuda.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuAyuda.WrapContents = false;
            this.flpSubMenuAyuda.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuAyuda.Controls.Add(this.btnAcercaDe);
            this.flpSubMenuAyuda.Controls.Add(this.btnManualUsuario);
            this.flpSubMenuAyuda.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuAyuda.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuAyuda.Name = "flpSubMenuAyuda";
            this.flpSubMenuAyuda.Size = new System.Drawing.Size(184, 56);
            this.flpSubMenuAyuda.TabIndex = 95;
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAcercaDe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAcercaDe.FlatAppearance.BorderSize = 0;
            this.btnAcercaDe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcercaDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcercaDe.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAcercaDe.Location = new System.Drawing.Point(3, 3);
            this.btnAcercaDe.Name = "btnAcercaDe";
            this.btnAcercaDe.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAcercaDe.Size = new System.Drawing.Size(178, 22);
            this.btnAcercaDe.TabIndex = 5;
            this.btnAcercaDe.Tag = "MNU_AYUD_ACERCA";
            this.btnAcercaDe.Text = "Acerca de ...";
            this.btnAcercaDe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAcercaDe.UseVisualStyleBackColor = false;
            this.btnAcercaDe.Click += new System.EventHandler(this.btnAcercaDe_Click);
            // 
            // btnManualUsuario
            // 
            this.btnManualUsuario.BackColor = System.Drawing.Color.Gainsboro;
            this.btnManualUsuario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManualUsuario.FlatAppearance.BorderSize = 0;
            this.btnManualUsuario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManualUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManualUsuario.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnManualUsuario.Location = new System.Drawing.Point(3, 31);
            this.btnManualUsuario.Name = "btnManualUsuario";
            this.btnManualUsuario.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnManualUsuario.Size = new System.Drawing.Size(178, 22);
            this.btnManualUsuario.TabIndex = 6;
            this.btnManualUsuario.Tag = "MNU_AYUD_MANUAL";
            this.btnManualUsuario.Text = "Manual de Usuario";
            this.btnManualUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnManualUsuario.UseVisualStyleBackColor = false;
            this.btnManualUsuario.Click += new System.EventHandler(this.btnManualUsuario_Click);
            // 
            // flpArchivo
            // 
            this.flpArchivo.AutoSize = true;
            this.flpArchivo.Controls.Add(this.btnArchivo);
            this.flpArchivo.Controls.Add(this.flpSubMenuArchivo);
            this.flpArchivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpArchivo.Location = new System.Drawing.Point(0, 0);
            this.flpArchivo.Name = "flpArchivo";
            this.flpArchivo.Size = new System.Drawing.Size(183, 209);
            this.flpArchivo.TabIndex = 95;
            // 
            // btnArchivo
            // 
            this.btnArchivo.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnArchivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArchivo.FlatAppearance.BorderSize = 0;
            this.btnArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArchivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArchivo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnArchivo.Image = ((System.Drawing.Image)(resources.GetObject("btnArchivo.Image")));
            this.btnArchivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnArchivo.Location = new System.Drawing.Point(3, 3);
            this.btnArchivo.Name = "btnArchivo";
            this.btnArchivo.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnArchivo.Size = new System.Drawing.Size(183, 35);
            this.btnArchivo.TabIndex = 3;
            this.btnArchivo.Tag = "MNU_ARCH";
            this.btnArchivo.Text = "Archivo";
            this.btnArchivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnArchivo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnArchivo.UseVisualStyleBackColor = false;
            this.btnArchivo.Click += new System.EventHandler(this.btnArchivo_Click);
            // 
            // flpSubMenuArchivo
            // 
            this.flpSubMenuArchivo.AutoSize = true;
            this.flpSubMenuArchivo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuArchivo.WrapContents = false;
            this.flpSubMenuArchivo.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuArchivo.Controls.Add(this.btnConfigurarEquipo);
            this.flpSubMenuArchivo.Controls.Add(this.btnImpresoras);
            this.flpSubMenuArchivo.Controls.Add(this.btnConfiguracion);
            this.flpSubMenuArchivo.Controls.Add(this.btnConfigurarRetiros);
            this.flpSubMenuArchivo.Controls.Add(this.btnActualizaciones);
            this.flpSubMenuArchivo.Controls.Add(this.btnSalir);
            this.flpSubMenuArchivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuArchivo.Location = new System.Drawing.Point(0, 41);
            this.flpSubMenuArchivo.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuArchivo.Name = "flpSubMenuArchivo";
            this.flpSubMenuArchivo.Size = new System.Drawing.Size(184, 168);
            this.flpSubMenuArchivo.TabIndex = 26;
            // 
            // btnConfigurarEquipo
            // 
            this.btnConfigurarEquipo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnConfigurarEquipo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigurarEquipo.FlatAppearance.BorderSize = 0;
            this.btnConfigurarEquipo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigurarEquipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigurarEquipo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnConfigurarEquipo.Location = new System.Drawing.Point(3, 3);
            this.btnConfigurarEquipo.Name = "btnConfigurarEquipo";
            this.btnConfigurarEquipo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnConfigurarEquipo.Size = new System.Drawing.Size(178, 22);
            this.btnConfigurarEquipo.TabIndex = 9;
            this.btnConfigurarEquipo.Tag = "MNU_ARCH_CONF_EQUIPO";
            this.btnConfigurarEquipo.Text = "Configurar Equipo";
            this.btnConfigurarEquipo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigurarEquipo.UseVisualStyleBackColor = false;
            this.btnConfigurarEquipo.Click += new System.EventHandler(this.btnConfigurarEquipo_Click);
            // 
            // btnImpresoras
            // 
            this.btnImpresoras.BackColor = System.Drawing.Color.Gainsboro;
            this.btnImpresoras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImpresoras.FlatAppearance.BorderSize = 0;
            this.btnImpresoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImpresoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImpresoras.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnImpresoras.Location = new System.Drawing.Point(3, 31);
            this.btnImpresoras.Name = "btnImpresoras";
            this.btnImpresoras.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnImpresoras.Size = new System.Drawing.Size(178, 22);
            this.btnImpresoras.TabIndex = 5;
            this.btnImpresoras.Tag = "MNU_ARCH_IMPRESORA";
            this.btnImpresoras.Text = "Impresoras";
            this.btnImpresoras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImpresoras.UseVisualStyleBackColor = false;
            this.btnImpresoras.Click += new System.EventHandler(this.btnImpresoras_Click);
            // 
            // btnConfiguracion
            // 
            this.btnConfiguracion.BackColor = System.Drawing.Color.Gainsboro;
            this.btnConfiguracion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfiguracion.FlatAppearance.BorderSize = 0;
            this.btnConfiguracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfiguracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfiguracion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnConfiguracion.Location = new System.Drawing.Point(3, 59);
            this.btnConfiguracion.Name = "btnConfiguracion";
            this.btnConfiguracion.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnConfiguracion.Size = new System.Drawing.Size(178, 22);
            this.btnConfiguracion.TabIndex = 6;
            this.btnConfiguracion.Tag = "MNU_ARCH_COFIGURA";
            this.btnConfiguracion.Text = "Configurar Sucursal";
            this.btnConfiguracion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfiguracion.UseVisualStyleBackColor = false;
            this.btnConfiguracion.Click += new System.EventHandler(this.btnConfiguracion_Click);
            // 
            // btnConfigurarRetiros
            // 
            this.btnConfigurarRetiros.BackColor = System.Drawing.Color.Gainsboro;
            this.btnConfigurarRetiros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigurarRetiros.FlatAppearance.BorderSize = 0;
            this.btnConfigurarRetiros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigurarRetiros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigurarRetiros.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnConfigurarRetiros.Location = new System.Drawing.Point(3, 87);
            this.btnConfigurarRetiros.Name = "btnConfigurarRetiros";
            this.btnConfigurarRetiros.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnConfigurarRetiros.Size = new System.Drawing.Size(178, 22);
            this.btnConfigurarRetiros.TabIndex = 10;
            this.btnConfigurarRetiros.Tag = "MNU_ARCH_COF_RETI";
            this.btnConfigurarRetiros.Text = "Configurar Retiros";
            this.btnConfigurarRetiros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigurarRetiros.UseVisualStyleBackColor = false;
            this.btnConfigurarRetiros.Click += new System.EventHandler(this.btnConfigurarRetiros_Click);
            // 
            // btnActualizaciones
            // 
            this.btnActualizaciones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnActualizaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActualizaciones.FlatAppearance.BorderSize = 0;
            this.btnActualizaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActualizaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActualizaciones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnActualizaciones.Location = new System.Drawing.Point(3, 115);
            this.btnActualizaciones.Name = "btnActualizaciones";
            this.btnActualizaciones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnActualizaciones.Size = new System.Drawing.Size(178, 22);
            this.btnActualizaciones.TabIndex = 7;
            this.btnActualizaciones.Tag = "MNU_ARCH_ACTUALIZA";
            this.btnActualizaciones.Text = "Actualizaciones";
            this.btnActualizaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizaciones.UseVisualStyleBackColor = false;
            this.btnActualizaciones.Click += new System.EventHandler(this.btnActualizaciones_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalir.FlatAppearance.BorderSize = 0;
            this.btnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnSalir.Location = new System.Drawing.Point(3, 143);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnSalir.Size = new System.Drawing.Size(178, 22);
            this.btnSalir.TabIndex = 8;
            this.btnSalir.Tag = "MNU_ARCH_SALIR";
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.UseVisualStyleBackColor = false;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // panelContenedor
            // 
            this.panelContenedor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelContenedor.Controls.Add(this.panelFormularios);
            this.panelContenedor.Controls.Add(this.panelEnvios);
            this.panelContenedor.Controls.Add(this.panelBusqueda);
            this.panelContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenedor.Location = new System.Drawing.Point(200, 0);
            this.panelContenedor.Name = "panelContenedor";
            this.panelContenedor.Size = new System.Drawing.Size(1072, 643);
        }
    }

}
