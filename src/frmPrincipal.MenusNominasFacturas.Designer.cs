namespace Presentation.Formularios
{
    partial class frmPrincipal
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.btnTallerRefacciones.Click += new System.EventHandler(this.btnTallerRefacciones_Click);
            this.btnTallerOrdenTrabajo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTallerOrdenTrabajo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTallerOrdenTrabajo.FlatAppearance.BorderSize = 0;
            this.btnTallerOrdenTrabajo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerOrdenTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTallerOrdenTrabajo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTallerOrdenTrabajo.Location = new System.Drawing.Point(3, 59);
            this.btnTallerOrdenTrabajo.Name = "btnTallerOrdenTrabajo";
            this.btnTallerOrdenTrabajo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTallerOrdenTrabajo.Size = new System.Drawing.Size(178, 22);
            this.btnTallerOrdenTrabajo.TabIndex = 7;
            this.btnTallerOrdenTrabajo.Tag = "MNU_TALLER_OT";
            this.btnTallerOrdenTrabajo.Text = "Órden de Trabajo";
            this.btnTallerOrdenTrabajo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerOrdenTrabajo.UseVisualStyleBackColor = false;
            this.btnTallerOrdenTrabajo.Click += new System.EventHandler(this.btnTallerOrdenTrabajo_Click);
            // 
            // btnTallerFalla
            // 
            this.btnTallerFalla.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTallerFalla.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTallerFalla.FlatAppearance.BorderSize = 0;
            this.btnTallerFalla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerFalla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTallerFalla.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTallerFalla.Location = new System.Drawing.Point(3, 87);
            this.btnTallerFalla.Name = "btnTallerFalla";
            this.btnTallerFalla.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTallerFalla.Size = new System.Drawing.Size(178, 22);
            this.btnTallerFalla.TabIndex = 8;
            this.btnTallerFalla.Tag = "MNU_TALLER_FALLA";
            this.btnTallerFalla.Text = "Fallas";
            this.btnTallerFalla.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerFalla.UseVisualStyleBackColor = false;
            this.btnTallerFalla.Click += new System.EventHandler(this.btnTallerFalla_Click);
            // 
            // btnMenuTallerReporteLog
            // 
            this.btnMenuTallerReporteLog.BackColor = System.Drawing.Color.Gainsboro;
            this.btnMenuTallerReporteLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuTallerReporteLog.FlatAppearance.BorderSize = 0;
            this.btnMenuTallerReporteLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuTallerReporteLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuTallerReporteLog.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnMenuTallerReporteLog.Location = new System.Drawing.Point(3, 115);
            this.btnMenuTallerReporteLog.Name = "btnMenuTallerReporteLog";
            this.btnMenuTallerReporteLog.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMenuTallerReporteLog.Size = new System.Drawing.Size(178, 22);
            this.btnMenuTallerReporteLog.TabIndex = 9;
            this.btnMenuTallerReporteLog.Tag = "MNU_TALLER_REP_LOG";
            this.btnMenuTallerReporteLog.Text = "Reporte Logística";
            this.btnMenuTallerReporteLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuTallerReporteLog.UseVisualStyleBackColor = false;
            this.btnMenuTallerReporteLog.Click += new System.EventHandler(this.btnMenuTallerReporteLog_Click);
            // 
            // btnTallerOrdenCompra
            // 
            this.btnTallerOrdenCompra.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTallerOrdenCompra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTallerOrdenCompra.FlatAppearance.BorderSize = 0;
            this.btnTallerOrdenCompra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerOrdenCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTallerOrdenCompra.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTallerOrdenCompra.Location = new System.Drawing.Point(3, 143);
            this.btnTallerOrdenCompra.Name = "btnTallerOrdenCompra";
            this.btnTallerOrdenCompra.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTallerOrdenCompra.Size = new System.Drawing.Size(178, 22);
            this.btnTallerOrdenCompra.TabIndex = 10;
            this.btnTallerOrdenCompra.Tag = "MNU_TALLER_OC";
            this.btnTallerOrdenCompra.Text = "Órden de Compra";
            this.btnTallerOrdenCompra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerOrdenCompra.UseVisualStyleBackColor = false;
            this.btnTallerOrdenCompra.Click += new System.EventHandler(this.btnTallerOrdenCompra_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Gainsboro;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button3.Location = new System.Drawing.Point(3, 171);
            this.button3.Name = "button3";
            this.button3.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.button3.Size = new System.Drawing.Size(178, 22);
            this.button3.TabIndex = 11;
            this.button3.Tag = "MNU_TALLER_UI";
            this.button3.Text = "Uso Interno";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // btnTallerOrdenTraspaso
            // 
            this.btnTallerOrdenTraspaso.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTallerOrdenTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTallerOrdenTraspaso.FlatAppearance.BorderSize = 0;
            this.btnTallerOrdenTraspaso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerOrdenTraspaso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTallerOrdenTraspaso.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTallerOrdenTraspaso.Location = new System.Drawing.Point(3, 199);
            this.btnTallerOrdenTraspaso.Name = "btnTallerOrdenTraspaso";
            this.btnTallerOrdenTraspaso.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTallerOrdenTraspaso.Size = new System.Drawing.Size(178, 22);
            this.btnTallerOrdenTraspaso.TabIndex = 12;
            this.btnTallerOrdenTraspaso.Tag = "MNU_TALLER_OTRA";
            this.btnTallerOrdenTraspaso.Text = "Órden de Traspaso";
            this.btnTallerOrdenTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerOrdenTraspaso.UseVisualStyleBackColor = false;
            this.btnTallerOrdenTraspaso.Click += new System.EventHandler(this.btnTallerOrdenTraspaso_Click);
            // 
            // btnTraspasoTaller
            // 
            this.btnTraspasoTaller.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTraspasoTaller.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTraspasoTaller.FlatAppearance.BorderSize = 0;
            this.btnTraspasoTaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTraspasoTaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTraspasoTaller.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTraspasoTaller.Location = new System.Drawing.Point(3, 227);
            this.btnTraspasoTaller.Name = "btnTraspasoTaller";
            this.btnTraspasoTaller.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTraspasoTaller.Size = new System.Drawing.Size(178, 22);
            this.btnTraspasoTaller.TabIndex = 13;
            this.btnTraspasoTaller.Tag = "MNU_TALLER_TRASPASO";
            this.btnTraspasoTaller.Text = "Traspaso Taller";
            this.btnTraspasoTaller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTraspasoTaller.UseVisualStyleBackColor = false;
            this.btnTraspasoTaller.Click += new System.EventHandler(this.btnTraspasoTaller_Click);
            // 
            // flpNominas
            // 
            this.flpNominas.AutoSize = true;
            this.flpNominas.Controls.Add(this.btnNominas);
            this.flpNominas.Controls.Add(this.flpSubMenuNominas);
            this.flpNominas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpNominas.Location = new System.Drawing.Point(0, 3320);
            this.flpNominas.Name = "flpNominas";
            this.flpNominas.Size = new System.Drawing.Size(183, 271);
            this.flpNominas.TabIndex = 97;
            // 
            // btnNominas
            // 
            this.btnNominas.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnNominas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNominas.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNominas.FlatAppearance.BorderSize = 0;
            this.btnNominas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNominas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNominas.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnNominas.Image = ((System.Drawing.Image)(resources.GetObject("btnNominas.Image")));
            this.btnNominas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNominas.Location = new System.Drawing.Point(3, 3);
            this.btnNominas.Name = "btnNominas";
            this.btnNominas.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnNominas.Size = new System.Drawing.Size(184, 35);
            this.btnNominas.TabIndex = 23;
            this.btnNominas.Tag = "MNU_NOMINA";
            this.btnNominas.Text = "Nómina";
            this.btnNominas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNominas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNominas.UseVisualStyleBackColor = false;
            this.btnNominas.Click += new System.EventHandler(this.btnNominas_Click);
            // 
            // flpSubMenuNominas
            // 
            this.flpSubMenuNominas.AutoSize = true;
            this.flpSubMenuNominas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuNominas.WrapContents = false;
            this.flpSubMenuNominas.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuNominas.Controls.Add(this.btnRegistroNomina);
            this.flpSubMenuNominas.Controls.Add(this.btnNominaPrestamo);
            this.flpSubMenuNominas.Controls.Add(this.btnMovimientosNomina);
            this.flpSubMenuNominas.Controls.Add(this.btnConsumosEmpleado);
            this.flpSubMenuNominas.Controls.Add(this.btnReporteMovimientosNomina);
            this.flpSubMenuNominas.Controls.Add(this.btnVacaciones);
            this.flpSubMenuNominas.Controls.Add(this.btnAhorro);
            this.flpSubMenuNominas.Controls.Add(this.btnReporteControl);
            this.flpSubMenuNominas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuNominas.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuNominas.Name = "flpSubMenuNominas";
            this.flpSubMenuNominas.Size = new System.Drawing.Size(184, 224);
            this.flpSubMenuNominas.TabIndex = 95;
            // 
            // btnRegistroNomina
            // 
            this.btnRegistroNomina.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRegistroNomina.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegistroNomina.FlatAppearance.BorderSize = 0;
            this.btnRegistroNomina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegistroNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegistroNomina.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRegistroNomina.Location = new System.Drawing.Point(3, 3);
            this.btnRegistroNomina.Name = "btnRegistroNomina";
            this.btnRegistroNomina.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnRegistroNomina.Size = new System.Drawing.Size(178, 22);
            this.btnRegistroNomina.TabIndex = 7;
            this.btnRegistroNomina.Tag = "MNU_NOMINA_REGISTRO";
            this.btnRegistroNomina.Text = "Registrar";
            this.btnRegistroNomina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegistroNomina.UseVisualStyleBackColor = false;
            this.btnRegistroNomina.Click += new System.EventHandler(this.btnRegistroNomina_Click);
            // 
            // btnNominaPrestamo
            // 
            this.btnNominaPrestamo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnNominaPrestamo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNominaPrestamo.FlatAppearance.BorderSize = 0;
            this.btnNominaPrestamo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNominaPrestamo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNominaPrestamo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnNominaPrestamo.Location = new System.Drawing.Point(3, 31);
            this.btnNominaPrestamo.Name = "btnNominaPrestamo";
            this.btnNominaPrestamo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnNominaPrestamo.Size = new System.Drawing.Size(178, 22);
            this.btnNominaPrestamo.TabIndex = 8;
            this.btnNominaPrestamo.Tag = "MNU_NOMINA_PRESTAMO";
            this.btnNominaPrestamo.Text = "Préstamos";
            this.btnNominaPrestamo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNominaPrestamo.UseVisualStyleBackColor = false;
            this.btnNominaPrestamo.Click += new System.EventHandler(this.btnNominaPrestamo_Click);
            // 
            // btnMovimientosNomina
            // 
            this.btnMovimientosNomina.BackColor = System.Drawing.Color.Gainsboro;
            this.btnMovimientosNomina.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMovimientosNomina.FlatAppearance.BorderSize = 0;
            this.btnMovimientosNomina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMovimientosNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMovimientosNomina.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnMovimientosNomina.Location = new System.Drawing.Point(3, 59);
            this.btnMovimientosNomina.Name = "btnMovimientosNomina";
            this.btnMovimientosNomina.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMovimientosNomina.Size = new System.Drawing.Size(178, 22);
            this.btnMovimientosNomina.TabIndex = 6;
            this.btnMovimientosNomina.Tag = "MNU_NOMINA_MOVIM";
            this.btnMovimientosNomina.Text = "Movimientos";
            this.btnMovimientosNomina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMovimientosNomina.UseVisualStyleBackColor = false;
            this.btnMovimientosNomina.Click += new System.EventHandler(this.btnPrestamo_Click);
            // 
            // btnConsumosEmpleado
            // 
            this.btnConsumosEmpleado.BackColor = System.Drawing.Color.Gainsboro;
            this.btnConsumosEmpleado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsumosEmpleado.FlatAppearance.BorderSize = 0;
            this.btnConsumosEmpleado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsumosEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsumosEmpleado.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnConsumosEmpleado.Location = new System.Drawing.Point(3, 87);
            this.btnConsumosEmpleado.Name = "btnConsumosEmpleado";
            this.btnConsumosEmpleado.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnConsumosEmpleado.Size = new System.Drawing.Size(178, 22);
            this.btnConsumosEmpleado.TabIndex = 19;
            this.btnConsumosEmpleado.Tag = "MNU_NOMINA_CONSU";
            this.btnConsumosEmpleado.Text = "Consumos Personal";
            this.btnConsumosEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsumosEmpleado.UseVisualStyleBackColor = false;
            this.btnConsumosEmpleado.Click += new System.EventHandler(this.btnMovimientosEmpleado_Click);
            // 
            // btnReporteMovimientosNomina
            // 
            this.btnReporteMovimientosNomina.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteMovimientosNomina.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteMovimientosNomina.FlatAppearance.BorderSize = 0;
            this.btnReporteMovimientosNomina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteMovimientosNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteMovimientosNomina.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteMovimientosNomina.Location = new System.Drawing.Point(3, 115);
            this.btnReporteMovimientosNomina.Name = "btnReporteMovimientosNomina";
            this.btnReporteMovimientosNomina.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteMovimientosNomina.Size = new System.Drawing.Size(178, 22);
            this.btnReporteMovimientosNomina.TabIndex = 20;
            this.btnReporteMovimientosNomina.Tag = "MNU_NOMINA_REPORTE";
            this.btnReporteMovimientosNomina.Text = "Reportes";
            this.btnReporteMovimientosNomina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteMovimientosNomina.UseVisualStyleBackColor = false;
            this.btnReporteMovimientosNomina.Click += new System.EventHandler(this.btnReporteMovimientosNomina_Click);
            // 
            // btnVacaciones
            // 
            this.btnVacaciones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnVacaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVacaciones.FlatAppearance.BorderSize = 0;
            this.btnVacaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVacaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVacaciones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnVacaciones.Location = new System.Drawing.Point(3, 143);
            this.btnVacaciones.Name = "btnVacaciones";
            this.btnVacaciones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnVacaciones.Size = new System.Drawing.Size(178, 22);
            this.btnVacaciones.TabIndex = 21;
            this.btnVacaciones.Tag = "MNU_NOMINA_VACACION";
            this.btnVacaciones.Text = "Vacaciones";
            this.btnVacaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVacaciones.UseVisualStyleBackColor = false;
            this.btnVacaciones.Click += new System.EventHandler(this.btnVacaciones_Click);
            // 
            // btnAhorro
            // 
            this.btnAhorro.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAhorro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAhorro.FlatAppearance.BorderSize = 0;
            this.btnAhorro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAhorro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAhorro.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAhorro.Location = new System.Drawing.Point(3, 171);
            this.btnAhorro.Name = "btnAhorro";
            this.btnAhorro.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAhorro.Size = new System.Drawing.Size(178, 22);
            this.btnAhorro.TabIndex = 22;
            this.btnAhorro.Tag = "MNU_NOMINA_AHORRO";
            this.btnAhorro.Text = "Ahorro";
            this.btnAhorro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAhorro.UseVisualStyleBackColor = false;
            this.btnAhorro.Click += new System.EventHandler(this.btnAhorro_Click);
            // 
            // btnReporteControl
            // 
            this.btnReporteControl.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteControl.FlatAppearance.BorderSize = 0;
            this.btnReporteControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteControl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteControl.Location = new System.Drawing.Point(3, 199);
            this.btnReporteControl.Name = "btnReporteControl";
            this.btnReporteControl.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteControl.Size = new System.Drawing.Size(178, 22);
            this.btnReporteControl.TabIndex = 23;
            this.btnReporteControl.Tag = "MNU_NOMINA_REP_CTRL";
            this.btnReporteControl.Text = "Reporte Control";
            this.btnReporteControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteControl.UseVisualStyleBackColor = false;
            this.btnReporteControl.Click += new System.EventHandler(this.btnReporteControl_Click);
            // 
            // flpAdministracion
            // 
            this.flpAdministracion.AutoSize = true;
            this.flpAdministracion.Controls.Add(this.btnMenuAdministracion);
            this.flpAdministracion.Controls.Add(this.flpSubMenuAdministracion);
            this.flpAdministracion.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpAdministracion.Location = new System.Drawing.Point(0, 3077);
            this.flpAdministracion.Name = "flpAdministracion";
            this.flpAdministracion.Size = new System.Drawing.Size(183, 243);
            this.flpAdministracion.TabIndex = 95;
            // 
            // btnMenuAdministracion
            // 
            this.btnMenuAdministracion.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMenuAdministracion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuAdministracion.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuAdministracion.FlatAppearance.BorderSize = 0;
            this.btnMenuAdministracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuAdministracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuAdministracion.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMenuAdministracion.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuAdministracion.Image")));
            this.btnMenuAdministracion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuAdministracion.Location = new System.Drawing.Point(3, 3);
            this.btnMenuAdministracion.Name = "btnMenuAdministracion";
            this.btnMenuAdministracion.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMenuAdministracion.Size = new System.Drawing.Size(184, 35);
            this.btnMenuAdministracion.TabIndex = 22;
            this.btnMenuAdministracion.Tag = "MNU_ADMON";
            this.btnMenuAdministracion.Text = "Administración";
            this.btnMenuAdministracion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuAdministracion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMenuAdministracion.UseVisualStyleBackColor = false;
            this.btnMenuAdministracion.Click += new System.EventHandler(this.btnMenuAdministracion_Click);
            // 
            // flpSubMenuAdministracion
            // 
            this.flpSubMenuAdministracion.AutoSize = true;
            this.flpSubMenuAdministracion.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuAdministracion.WrapContents = false;
            this.flpSubMenuAdministracion.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuAdministracion.Controls.Add(this.btnAdministracionPersonal);
            this.flpSubMenuAdministracion.Controls.Add(this.btnCamiones);
            this.flpSubMenuAdministracion.Controls.Add(this.btnEmpleados);
            this.flpSubMenuAdministracion.Controls.Add(this.btnUsuarios);
            this.flpSubMenuAdministracion.Controls.Add(this.button1);
            this.flpSubMenuAdministracion.Controls.Add(this.btnCambiarFlujo);
            this.flpSubMenuAdministracion.Controls.Add(this.btnDiaFestivo);
            this.flpSubMenuAdministracion.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuAdministracion.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuAdministracion.Name = "flpSubMenuAdministracion";
            this.flpSubMenuAdministracion.Size = new System.Drawing.Size(184, 196);
            this.flpSubMenuAdministracion.TabIndex = 95;
            // 
            // btnAdministracionPersonal
            // 
            this.btnAdministracionPersonal.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAdministracionPersonal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdministracionPersonal.FlatAppearance.BorderSize = 0;
            this.btnAdministracionPersonal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdministracionPersonal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdministracionPersonal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAdministracionPersonal.Location = new System.Drawing.Point(3, 3);
            this.btnAdministracionPersonal.Name = "btnAdministracionPersonal";
            this.btnAdministracionPersonal.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAdministracionPersonal.Size = new System.Drawing.Size(178, 22);
            this.btnAdministracionPersonal.TabIndex = 6;
            this.btnAdministracionPersonal.Tag = "MNU_ADMON_PERSO";
            this.btnAdministracionPersonal.Text = "Adquisición Personal";
            this.btnAdministracionPersonal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdministracionPersonal.UseVisualStyleBackColor = false;
            this.btnAdministracionPersonal.Click += new System.EventHandler(this.btnAdministracionPersonal_Click);
            // 
            // btnCamiones
            // 
            this.btnCamiones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCamiones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCamiones.FlatAppearance.BorderSize = 0;
            this.btnCamiones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCamiones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCamiones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCamiones.Location = new System.Drawing.Point(3, 31);
            this.btnCamiones.Name = "btnCamiones";
            this.btnCamiones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCamiones.Size = new System.Drawing.Size(178, 22);
            this.btnCamiones.TabIndex = 16;
            this.btnCamiones.Tag = "MNU_CATA_CAMION";
            this.btnCamiones.Text = "Camiones";
            this.btnCamiones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCamiones.UseVisualStyleBackColor = false;
            this.btnCamiones.Click += new System.EventHandler(this.btnCamiones_Click);
            // 
            // btnEmpleados
            // 
            this.btnEmpleados.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEmpleados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmpleados.FlatAppearance.BorderSize = 0;
            this.btnEmpleados.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmpleados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmpleados.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnEmpleados.Location = new System.Drawing.Point(3, 59);
            this.btnEmpleados.Name = "btnEmpleados";
            this.btnEmpleados.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnEmpleados.Size = new System.Drawing.Size(178, 22);
            this.btnEmpleados.TabIndex = 10;
            this.btnEmpleados.Tag = "MNU_CATA_EMPLEADO";
            this.btnEmpleados.Text = "Empleados";
            this.btnEmpleados.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmpleados.UseVisualStyleBackColor = false;
            this.btnEmpleados.Click += new System.EventHandler(this.btnEmpleados_Click);
            // 
            // btnUsuarios
            // 
            this.btnUsuarios.BackColor = System.Drawing.Color.Gainsboro;
            this.btnUsuarios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUsuarios.FlatAppearance.BorderSize = 0;
            this.btnUsuarios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsuarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUsuarios.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnUsuarios.Location = new System.Drawing.Point(3, 87);
            this.btnUsuarios.Name = "btnUsuarios";
            this.btnUsuarios.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnUsuarios.Size = new System.Drawing.Size(178, 22);
            this.btnUsuarios.TabIndex = 11;
            this.btnUsuarios.Tag = "MNU_CATA_USUARIO";
            this.btnUsuarios.Text = "Usuarios";
            this.btnUsuarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUsuarios.UseVisualStyleBackColor = false;
            this.btnUsuarios.Click += new System.EventHandler(this.btnUsuarios_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Gainsboro;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button1.Location = new System.Drawing.Point(3, 115);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.button1.Size = new System.Drawing.Size(178, 22);
            this.button1.TabIndex = 17;
            this.button1.Tag = "MNU_ADMON_AUDIT";
            this.button1.Text = "Auditoría";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCambiarFlujo
            // 
            this.btnCambiarFlujo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCambiarFlujo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCambiarFlujo.FlatAppearance.BorderSize = 0;
            this.btnCambiarFlujo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCambiarFlujo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCambiarFlujo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCambiarFlujo.Location = new System.Drawing.Point(3, 143);
            this.btnCambiarFlujo.Name = "btnCambiarFlujo";
            this.btnCambiarFlujo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCambiarFlujo.Size = new System.Drawing.Size(178, 22);
            this.btnCambiarFlujo.TabIndex = 18;
            this.btnCambiarFlujo.Tag = "MNU_ADMON_FLUJO";
            this.btnCambiarFlujo.Text = "Cambiar Flujo";
            this.btnCambiarFlujo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCambiarFlujo.UseVisualStyleBackColor = false;
            this.btnCambiarFlujo.Click += new System.EventHandler(this.btnCambiarFlujo_Click);
            // 
            // btnDiaFestivo
            // 
            this.btnDiaFestivo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDiaFestivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiaFestivo.FlatAppearance.BorderSize = 0;
            this.btnDiaFestivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiaFestivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiaFestivo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDiaFestivo.Location = new System.Drawing.Point(3, 171);
            this.btnDiaFestivo.Name = "btnDiaFestivo";
            this.btnDiaFestivo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnDiaFestivo.Size = new System.Drawing.Size(178, 22);
            this.btnDiaFestivo.TabIndex = 19;
            this.btnDiaFestivo.Tag = "MNU_ADMON_FESTIVO";
            this.btnDiaFestivo.Text = "Día Festivo";
            this.btnDiaFestivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiaFestivo.UseVisualStyleBackColor = false;
            this.btnDiaFestivo.Click += new System.EventHandler(this.btnDiaFestivo_Click);
            // 
            // flpFacturas
            // 
            this.flpFacturas.AutoSize = true;
            this.flpFacturas.Controls.Add(this.btnMenuFacturas);
            this.flpFacturas.Controls.Add(this.flpSubMenuFacturas);
            this.flpFacturas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpFacturas.Location = new System.Drawing.Point(0, 2834);
            this.flpFacturas.Name = "flpFacturas";
            this.flpFacturas.Size = new System.Drawing.Size(183, 243);
            this.flpFacturas.TabIndex = 95;
            // 
            // btnMenuFacturas
            // 
            this.btnMenuFacturas.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMenuFacturas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuFacturas.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuFacturas.FlatAppearance.BorderSize = 0;
            this.btnMenuFacturas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuFacturas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuFacturas.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMenuFacturas.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuFacturas.Image")));
            this.btnMenuFacturas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuFacturas.Location = new System.Drawing.Point(3, 3);
            this.btnMenuFacturas.Name = "btnMenuFacturas";
            this.btnMenuFacturas.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMenuFacturas.Size = new System.Drawing.Size(184, 35);
            this.btnMenuFacturas.TabIndex = 20;
            this.btnMenuFacturas.Tag = "MNU_FACT";
            this.btnMenuFacturas.Text = "Facturas";
            this.btnMenuFacturas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuFacturas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMenuFacturas.UseVisualStyleBackColor = false;
            this.btnMenuFacturas.Click += new System.EventHandler(this.btnMenuFacturas_Click);
            // 
            // flpSubMenuFacturas
            // 
            this.flpSubMenuFacturas.AutoSize = true;
            this.flpSubMenuFacturas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuFacturas.WrapContents = false;
            this.flpSubMenuFacturas.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuFacturas.Controls.Add(this.btnFacturasConfiguracion);
            this.flpSubMenuFacturas.Controls.Add(this.btnFacturas);
            this.flpSubMenuFacturas.Controls.Add(this.btnProgramarFactura);
            this.flpSubMenuFacturas.Controls.Add(this.btnAgregarColonia);
            this.flpSubMenuFacturas.Controls.Add(this.btnValidarConfiguracionContpaqi);
            this.flpSubMenuFacturas.Controls.Add(this.btnDatosFiscales);
            this.flpSubMenuFacturas.Controls.Add(this.btnFacturaLibre);
            this.flpSubMenuFacturas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuFacturas.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuFacturas.Name = "flpSubMenuFacturas";
            this.flpSubMenuFacturas.Size = new System.Drawing.Size(184, 196);
            this.flpSubMenuFacturas.TabIndex = 95;
            // 
            // btnFacturasConfiguracion
            // 
            this.btnFacturasConfiguracion.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFacturasConfiguracion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFacturasConfiguracion.FlatAppearance.BorderSize = 0;
            this.btnFacturasConfiguracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacturasConfiguracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFacturasConfiguracion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnFacturasConfiguracion.Location = new System.Drawing.Point(3, 3);
            this.btnFacturasConfiguracion.Name = "btnFacturasConfiguracion";
            this.btnFacturasConfiguracion.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnFacturasConfiguracion.Size = new System.Drawing.Size(178, 22);
            this.btnFacturasConfiguracion.TabIndex = 6;
            this.btnFacturasConfiguracion.Tag = "MNU_FACT_CONFIG";
            this.btnFacturasConfiguracion.Text = "Configuración";
            this.btnFacturasConfiguracion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturasConfiguracion.UseVisualStyleBackColor = false;
            this.btnFacturasConfiguracion.Click += new System.EventHandler(this.btnFacturasConfiguracion_Click);
            // 
            // btnFacturas
            // 
            this.btnFacturas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFacturas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFacturas.FlatAppearance.BorderSize = 0;
            this.btnFacturas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacturas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFacturas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnFacturas.Location = new System.Drawing.Point(3, 31);
            this.btnFacturas.Name = "btnFacturas";
            this.btnFacturas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnFacturas.Size = new System.Drawing.Size(178, 22);
            this.btnFacturas.TabIndex = 5;
            this.btnFacturas.Tag = "MNU_FACT_FACTURAS";
            this.btnFacturas.Text = "Facturas";
            this.btnFacturas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturas.UseVisualStyleBackColor = false;
            this.btnFacturas.Click += new System.EventHandler(this.btnFacturas_Click);
            // 
            // btnProgramarFactura
            // 
            this.btnProgramarFactura.BackColor = System.Drawing.Color.Gainsboro;
            this.btnProgramarFactura.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProgramarFactura.FlatAppearance.BorderSize = 0;
            this.btnProgramarFactura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProgramarFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramarFactura.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnProgramarFactura.Location = new System.Drawing.Point(3, 59);
            this.btnProgramarFactura.Name = "btnProgramarFactura";
            this.btnProgramarFactura.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnProgramarFactura.Size = new System.Drawing.Size(178, 22);
            this.btnProgramarFactura.TabIndex = 7;
            this.btnProgramarFactura.Tag = "MNU_FACT_PROG";
            this.btnProgramarFactura.Text = "Programar";
            this.btnProgramarFactura.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProgramarFactura.UseVisualStyleBackColor = false;
            this.btnProgramarFactura.Click += new System.EventHandler(this.btnProgramarFactura_Click);
            // 
            // btnAgregarColonia
            // 
            this.btnAgregarColonia.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAgregarColonia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregarColonia.FlatAppearance.BorderSize = 0;
            this.btnAgregarColonia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarColonia.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAgregarColonia.Location = new System.Drawing.Point(3, 87);
            this.btnAgregarColonia.Name = "btnAgregarColonia";
            this.btnAgregarColonia.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAgregarColonia.Size = new System.Drawing.Size(178, 22);
            this.btnAgregarColonia.TabIndex = 8;
            this.btnAgregarColonia.Tag = "MNU_FACT_COLO";
            this.btnAgregarColonia.Text = "Agregar Colonia";
            this.btnAgregarColonia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarColonia.UseVisualStyleBackColor = false;
            this.btnAgregarColonia.Click += new System.EventHandler(this.btnAgregarColonia_Click);
            // 
            // btnValidarConfiguracionContpaqi
            // 
            this.btnValidarConfiguracionContpaqi.BackColor = System.Drawing.Color.Gainsboro;
            this.btnValidarConfiguracionContpaqi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidarConfiguracionContpaqi.FlatAppearance.BorderSize = 0;
            this.btnValidarConfiguracionContpaqi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidarConfiguracionContpaqi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidarConfiguracionContpaqi.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnValidarConfiguracionContpaqi.Location = new System.Drawing.Point(3, 115);
            this.btnValidarConfiguracionContpaqi.Name = "btnValidarConfiguracionContpaqi";
            this.btnValidarConfiguracionContpaqi.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnValidarConfiguracionContpaqi.Size = new System.Drawing.Size(178, 22);
            this.btnValidarConfiguracionContpaqi.TabIndex = 9;
            this.btnValidarConfiguracionContpaqi.Tag = "MNU_FACT_VALID";
            this.btnValidarConfiguracionContpaqi.Text = "Validar Conexión";
            this.btnValidarConfiguracionContpaqi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidarConfiguracionContpaqi.UseVisualStyleBackColor = false;
            this.btnValidarConfiguracionContpaqi.Click += new System.EventHandler(this.btnValidarConfiguracionContpaqi_Click);
            // 
            // btnDatosFiscales
            // 
            this.btnDatosFiscales.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDatosFiscales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDatosFiscales.FlatAppearance.BorderSize = 0;
            this.btnDatosFiscales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDatosFiscales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDatosFiscales.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDatosFiscales.Location = new System.Drawing.Point(3, 143);
            this.btnDatosFiscales.Name = "btnDatosFiscales";
            this.btnDatosFiscales.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnDatosFiscales.Size = new System.Drawing.Size(178, 22);
            this.btnDatosFiscales.TabIndex = 10;
            this.btnDatosFiscales.Tag = "MNU_FACT_DATOS";
            this.btnDatosFiscales.Text = "Datos Fiscales";
            this.btnDatosFiscales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDatosFiscales.UseVisualStyleBackColor = false;
            this.btnDatosFiscales.Click += new System.EventHandler(this.btnDatosFiscales_Click);
            // 
            // btnFacturaLibre
            // 
            this.btnFacturaLibre.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFacturaLibre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFacturaLibre.FlatAppearance.BorderSize = 0;
            this.btnFacturaLibre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacturaLibre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFacturaLibre.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnFacturaLibre.Location = new System.Drawing.Point(3, 171);
            this.btnFacturaLibre.Name = "btnFacturaLibre";
            this.btnFacturaLibre.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnFacturaLibre.Size = new System.Drawing.Size(178, 22);
            this.btnFacturaLibre.TabIndex = 11;
            this.btnFacturaLibre.Tag = "MNU_FACT_LIBRE";
            this.btnFacturaLibre.Text = "Factura Libre";
            this.btnFacturaLibre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturaLibre.UseVisualStyleBackColor = false;
            this.btnFacturaLibre.Click += new System.EventHandler(this.btnFacturaLibre_Click);
            // 
            // flpReportes
            // 
            this.flpReportes.AutoSize = true;
            this.flpReportes.Controls.Add(this.btnReportes);
            this.flpReportes.Controls.Add(this.flpSubMenuReportes);
            this.flpReportes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpReportes.Location = new System.Drawing.Point(0, 1919);
            this.flpReportes.Name = "flpReportes";
            this.flpReportes.Size = new System.Drawing.Size(183, 915);
            this.flpReportes.TabIndex = 95;
            // 
            // btnReportes
            // 
            this.btnReportes.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnReportes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReportes.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnReportes.FlatAppearance.BorderSize = 0;
            this.btnReportes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReportes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReportes.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnReportes.Image = ((System.Drawing.Image)(resources.GetObject("btnReportes.Image")));
            this.btnReportes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReportes.Location = new System.Drawing.Point(3, 3);
            this.btnReportes.Name = "btnReportes";
            this.btnReportes.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnReportes.Size = new System.Drawing.Size(183, 35);
            this.btnReportes.TabIndex = 14;
            this.btnReportes.Tag = "MNU_REPO";
            this.btnReportes.Text = "Reportes";
            this.btnReportes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReportes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReportes.UseVisualStyleBackColor = false;
            this.btnReportes.Click += new System.EventHandler(this.btnReportes_Click);
            // 
            // flpSubMenuReportes
            // 
            this.flpSubMenuReportes.AutoSize = true;
            this.flpSubMenuReportes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuReportes.WrapContents = false;
            this.flpSubMenuReportes.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuReportes.Controls.Add(this.btnListadoProductos);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteVentas);
            this.flpSubMenuReportes.Controls.Add(this.btnCancelaciones);
            this.flpSubMenuReportes.Controls.Add(this.btnPedidosCliente);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteClienteProducto);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteProductos);
            this.flpSubMenuReportes.Controls.Add(this.btnDeMovimientos);
            this.flpSubMenuReportes.Controls.Add(this.btnOrdenes);
            this.flpSubMenuReportes.Controls.Add(this.btnVarios);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteVentaAtipica);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteTraspasos);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteMaterialDaniado);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteVales);
            this.flpSubMenuReportes.Controls.Add(this.btnPromociones);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteInicidencias);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteCreditos);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteRetiros);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteCobros);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteAdquisicion);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteUsoInterno);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteFolioRojo);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteDespago);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteFrentesProductos);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteProduccion);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteGráficas);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteGraficaLogistica);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteVentaEstatus);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteEncuestas);
            this.flpSubMenuReportes.Controls.Add(this.btnMovimientosTaller);
            this.flpSubMenuReportes.Controls.Add(this.btnViajesChofer);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteMetas);
            this.flpSubMenuReportes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuReportes.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuReportes.Name = "flpSubMenuReportes";
            this.flpSubMenuReportes.Size = new System.Drawing.Size(184, 868);
            this.flpSubMenuReportes.TabIndex = 95;
            this.flpSubMenuReportes.Paint += new System.Windows.Forms.PaintEventHandler(this.flpSubMenuReportes_Paint);
            // 
            // btnListadoProductos
            // 
            this.btnListadoProductos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnListadoProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListadoProductos.FlatAppearance.BorderSize = 0;
            this.btnListadoProductos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListadoProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnListadoProductos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnListadoProductos.Location = new System.Drawing.Point(3, 3);
            this.btnListadoProductos.Name = "btnListadoProductos";
            this.btnListadoProductos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnListadoProductos.Size = new System.Drawing.Size(178, 22);
            this.btnListadoProductos.TabIndex = 5;
            this.btnListadoProductos.Tag = "MNU_REPO_LISTAPRODUC";
            this.btnListadoProductos.Text = "Listado de Productos";
            this.btnListadoProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnListadoProductos.UseVisualStyleBackColor = false;
            this.btnListadoProductos.Click += new System.EventHandler(this.btnListadoProductos_Click);
            // 
            // btnReporteVentas
            // 
            this.btnReporteVentas.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteVentas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteVentas.FlatAppearance.BorderSize = 0;
            this.btnReporteVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteVentas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteVentas.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteVentas.Location = new System.Drawing.Point(3, 31);
            this.btnReporteVentas.Name = "btnReporteVentas";
            this.btnReporteVentas.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteVentas.Size = new System.Drawing.Size(178, 22);
            this.btnReporteVentas.TabIndex = 6;
            this.btnReporteVentas.Tag = "MNU_REPO_VENTAS";
            this.btnReporteVentas.Text = "Ventas";
            this.btnReporteVentas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteVentas.UseVisualStyleBackColor = false;
            this.btnReporteVentas.Click += new System.EventHandler(this.btnReporteVentas_Click);
            // 
            // btnCancelaciones
            // 
            this.btnCancelaciones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCancelaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelaciones.FlatAppearance.BorderSize = 0;
            this.btnCancelaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelaciones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCancelaciones.Location = new System.Drawing.Point(3, 59);
            this.btnCancelaciones.Name = "btnCancelaciones";
            this.btnCancelaciones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCancelaciones.Size = new System.Drawing.Size(178, 22);
            this.btnCancelaciones.TabIndex = 7;
            this.btnCancelaciones.Tag = "MNU_REPO_CANCELACION";
            this.btnCancelaciones.Text = "Cancelación/Devolución";
            this.btnCancelaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelaciones.UseVisualStyleBackColor = false;
            this.btnCancelaciones.Click += new System.EventHandler(this.btnCancelaciones_Click);
            // 
            // btnPedidosCliente
            // 
            this.btnPedidosCliente.BackColor = System.Drawing.Color.Gainsboro;
            this.btnPedidosCliente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPedidosCliente.FlatAppearance.BorderSize = 0;
            this.btnPedidosCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPedidosCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPedidosCliente.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnPedidosCliente.Location = new System.Drawing.Point(3, 87);
            this.btnPedidosCliente.Name = "btnPedidosCliente";
            this.btnPedidosCliente.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnPedidosCliente.Size = new System.Drawing.Size(178, 22);
            this.btnPedidosCliente.TabIndex = 9;
            this.btnPedidosCliente.Tag = "MNU_REPO_PEDIDOSCLIE";
            this.btnPedidosCliente.Text = "Pedidos del Cliente";
            this.btnPedidosCliente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidosCliente.UseVisualStyleBackColor = false;
            this.btnPedidosCliente.Click += new System.EventHandler(this.btnPedidosCliente_Click);
            // 
            // btnReporteClienteProducto
            // 
            this.btnReporteClienteProducto.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteClienteProducto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteClienteProducto.FlatAppearance.BorderSize = 0;
            this.btnReporteClienteProducto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteClienteProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteClienteProducto.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteClienteProducto.Location = new System.Drawing.Point(3, 115);
            this.btnReporteClienteProducto.Name = "btnReporteClienteProducto";
            this.btnReporteClienteProducto.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteClienteProducto.Size = new System.Drawing.Size(178, 22);
            this.btnReporteClienteProducto.TabIndex = 25;
            this.btnReporteClienteProducto.Tag = "MNU_REPO_CLIE_PROD";
            this.btnReporteClienteProducto.Text = "Pedidos Cliente Producto";
            this.btnReporteClienteProducto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteClienteProducto.UseVisualStyleBackColor = false;
            this.btnReporteClienteProducto.Click += new System.EventHandler(this.btnReporteClienteProducto_Click);
            // 
            // btnReporteProductos
            // 
            this.btnReporteProductos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnReporteProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReporteProductos.FlatAppearance.BorderSize = 0;
            this.btnReporteProductos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporteProductos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnReporteProductos.Location = new System.Drawing.Point(3, 143);
            this.btnReporteProductos.Name = "btnReporteProductos";
            this.btnReporteProductos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReporteProductos.Size = new System.Drawing.Size(178, 22);
            this.btnReporteProductos.TabIndex = 10;
            this.btnReporteProductos.Tag = "MNU_REPO_PORPRODUCTO";
            this.btnReporteProductos.Text = "Por Productos";
            this.btnReporteProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteProductos.UseVisualStyleBackColor = false;
            this.btnReporteProductos.Click += new System.EventHandler(this.btnReporteProductos_Click);
            // 
            // btnDeMovimientos
            // 
            this.btnDeMovimientos.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDeMovimientos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeMovimientos.FlatAppearance.BorderSize = 0;
            this.btnDeMovimientos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeMovimientos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeMovimientos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDeMovimientos.Location = new System.Drawing.Point(3, 171);
            this.btnDeMovimientos.Name = "btnDeMovimientos";
            this.btnDeMovimientos.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnDeMovimientos.Size = new System.Drawing.Size(178, 22);
            this.btnDeMovimientos.TabIndex = 11;
            this.btnDeMovimientos.Tag = "MNU_REPO_DEMOVIMIENT";
            this.btnDeMovimientos.Text = "De Movimientos";
            this.btnDeMovimientos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeMovimientos.UseVisualStyleBackColor = false;
            this.btnDeMovimientos.Click += new System.EventHandler(this.btnDeMovimientos_Click);
            // 
            // btnOrdenes
            // 
            this.btnOrdenes.BackColor = System.Drawing.Color.Gainsboro;
            this.btnOrdenes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrdenes.FlatAppearance.BorderSize = 0;
            this.btnOrdenes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdenes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdenes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnOrdenes.Location = new System.Drawing.Point(3, 199);
            this.btnOrdenes.Name = "btnOrdenes";
            this.btnOrdenes.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnOrdenes.Size = new System.Drawing.Size(178, 22);
            this.btnOrdenes.TabIndex = 12;
            this.btnOrdenes.Tag = "MNU_REPO_ORDENES";
            this.btnOrdenes.Text = "Órdenes";
        }
    }
}
