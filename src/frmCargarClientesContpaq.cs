/*
 * Reads client fiscal data from an Excel worksheet into a grid, checks each row against the state,
 * municipality, city and postal-code catalogs, then saves it with clienteModelo and sends it on
 * through facturaModelo.GuardarCliente, marking every row with a message and a color.
 * btnCargarArchivo_Click opens the workbook to fill cboHoja with its sheet names, picking a sheet
 * runs cargar to bind the rows to dgvProductos, and btnProcesar_Click runs procesar asynchronously
 * while the controls are locked. The methods share nombreArchivo, the open Excel workbook in
 * libroDeTrabajo and startTime. cerrarArchivo resets the form and releases Excel on Nuevo, on
 * closing and after the dialog returns, and btnExportar_Click writes the bound table with its
 * result messages.
 */
using Common.Utils;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Common.Contracts;

namespace Presentation.Formularios
{
    public partial class frmCargarClientesContpaq : Form
    {
        /// <summary>
        /// Set when processing starts and read by calculaMinutos to report the elapsed time.
        /// </summary>
        DateTime startTime;
        /// <summary>
        /// Overwritten by each calculaMinutos call, so it holds the time of the last status report.
        /// </summary>
        DateTime endTime;
        public frmCargarClientesContpaq()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, and only then does cerrarArchivo run, so any
        /// workbook still open is closed and its Excel instance quit before this returns.
        /// </summary>
        public void inicializar(IWin32Window owner) {
            ShowDialog(owner);
            cerrarArchivo();
        }

        /// <summary>
        /// Closes any open file, pulls the colonia report over the CFDI connection and saves it
        /// with a name built from the current date in day-month-year form; an empty or null report
        /// only shows an alert.
        /// </summary>
        private void btnGenerarFormato_Click(object sender, EventArgs e)
        {
            cerrarArchivo();
            reporteModelo.tipoConexion = Common.ValueObjects.TipoConexion.CFDI;
            Common.Objetos.ReporteDTO tmp = new Common.Objetos.ReporteDTO();
            tmp = reporteModelo.reporteColoniaActualizarPrecios(tmp);
            if (tmp.reporte != null && tmp.reporte.Rows.Count > 0)
            {
                // The primary key is cleared before the table is handed to the save routine.
                tmp.reporte.PrimaryKey = null;
                bool guardadoOK = Common.Utils.Utils.actualizarPrecioColonias(tmp.reporte, string.Format("FormatoColonias_[{0:dd-MM-yyyy}]", DateTime.Now),"actualizarPrecios");
                tmp.reporte.Dispose();
                // The success message is shown first and is replaced by the failure message below
                // when the save returned false.
                Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Formato generado correctamente.", System.Drawing.Color.MediumSeaGreen);
                if (!guardadoOK)
                {
                    Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se guardó el formato.", System.Drawing.Color.DarkRed);
                }
            }
            else
            {
                Common.Cache.Mensajes.alert("No se encontró Información para generar el formato de actualización", Text);
            }
        }

        /// <summary>
        /// cerrarArchivo runs first, so the previous workbook and its Excel instance are released
        /// before another is opened and cboHoja starts empty.
        /// </summary>
        private void btnCargarArchivo_Click(object sender, EventArgs e)
        {
            cerrarArchivo();
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                // Only .xlsx files are offered in the dialog.
                ofd.Filter = "Excel 2010|*.xlsx";
                ofd.Title = "Seleccione el Archivo de Carga";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    cboHoja.Items.Clear();
                    // Kept so cargar can read the chosen sheet from the same file later.
                    nombreArchivo = ofd.FileName;
                    Text = "Actualización de Precios de Envios a Colonias [" + ofd.FileName + "]";
                    Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                    // The workbook is opened through Excel interop only to list its sheet names.
                    // The rows themselves are read later from the file in cargar, using
                    // nombreArchivo.
                    libroDeTrabajo = excel.Workbooks.Open(ofd.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // Each sheet name becomes one cboHoja item; choosing one raises
                    // cboHoja_SelectedIndexChanged, which loads it.
                    foreach (Microsoft.Office.Interop.Excel.Worksheet hoja in libroDeTrabajo.Sheets)
                    {
                        cboHoja.Items.Add(hoja.Name.ToString());
                    }
                    Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Archivo cargado correctamente - Favor de seleccionar la hoja", System.Drawing.Color.MediumSeaGreen);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se seleccionó archivo.", System.Drawing.Color.DarkRed);
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening shows the full exception text before the status
                // message.
                MessageBox.Show(ex.ToString(), "Actualizacion de precios");
                Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el archivo, favor de validar.", System.Drawing.Color.DarkRed);
            }
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            // Stored for calculaMinutos, which measures from here to the end of procesar,
            // including the time the RFC confirmation dialog stays open.
            startTime = DateTime.Now;
            // Locks the control panel for the run; the callback below makes the matching call with
            // true.
            dActualizaciones.modificarControles(1, panelControles, "", false, System.Drawing.Color.MediumSeaGreen);
            dActualizaciones.llamadaActualizaciones = new Common.Delegados.DActualizaciones.LlamadaActualizaciones(procesar);
            // Starts procesar on a thread-pool thread through the delegate's BeginInvoke; procesar
            // hands itself to the UI thread, as it reads and writes the grid. The callback
            // re-enables the control panel when processing ends, whether it succeeded or hit the
            // catch block.
            dActualizaciones.asyncrona = dActualizaciones.llamadaActualizaciones.BeginInvoke((res) =>
            {
                dActualizaciones.modificarControles(1, panelControles, "", true, System.Drawing.Color.MediumSeaGreen);
            }, null);
        }

        /// <summary>
        /// Validates every row's RFC first and asks whether to go on if any row has a warning, then
        /// checks and saves each row in turn. Every row that gets past the ID check ends up counted
        /// once in either correctos or errores. An exception stops the whole loop: later rows keep
        /// their current color and message, and the status line names the razon social of the row
        /// being read.
        /// </summary>
        private void procesar()
        {
            // When called from the thread-pool thread it re-enters itself on the UI thread and
            // returns, so all grid access below happens on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action(procesar));
                return;
            }
            string razonSocial = "";
            string tiempoTranscurrido = "";
            try
            {
                int contador = 0;
                int correctos = 0;
                int errores = 0;
                long test;
                string idColonia = "";

                // The catalogs are loaded once before the loop so the per-row lookups run in
                // memory.
                var estados = estadoModelo.catalogo(1, false);
                var municipios = municipioModelo.catalogo(0, false);
                var ciudades = ciudadModelo.catalogo(0, false);
                int coincidenciasRfc = 0;
                //Validar los RFC
                foreach(DataGridViewRow fila in dgvProductos.Rows)
                {
                    fila.Cells["colMensaje"].Value = "";
                    var validarRfc = validaRfc(fila.Cells["colRfc"].Value.ToString().Replace(" ", ""));
                    if (validarRfc.Trim().Length > 0)
                    {
                        coincidenciasRfc++;
                        fila.Cells["colMensaje"].Value = validarRfc;
                    }
                }

                // Answering No returns before any row is saved; the async callback still runs and
                // re-enables the controls.
                if (coincidenciasRfc > 0)
                {
                    if (MessageBox.Show("Se encontraron detalles en los RFC favor de validar. ¿Desea continuar?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }

                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    // contador is post-incremented, so with 3 rows the status reads 0, 1 and 2 of
                    // 3.
                    dActualizaciones.modificarControles(0, lblEstatus, $"Procesando registro {contador++} de {txtRegistros.Text}", true, System.Drawing.Color.MediumSeaGreen);
                    // Each row is reset to the default color first, so a second run repaints it
                    // from scratch.
                    fila.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
                    razonSocial = fila.Cells["colRazonSocial"].Value.ToString();
                    // A colonia ID such as C-15 becomes 15 before it is parsed.
                    idColonia = fila.Cells["colIdColonia"].Value.ToString().Replace("C-", "");
                    // All four IDs must parse as long; otherwise the row is painted red and
                    // counted as an error, and colMensaje keeps whatever the first pass wrote
                    // there.
                    if (long.TryParse(fila.Cells["colIdEstado"].Value.ToString(), out test)
                        && long.TryParse(fila.Cells["colIdCiudad"].Value.ToString(), out test)
                        && long.TryParse(fila.Cells["colIdMunicipio"].Value.ToString(), out test)
                        && long.TryParse(idColonia , out test)
                    )
                    {
                        // The RFC is checked again per row; any warning skips the save for that
                        // row.
                        var validarRfc = validaRfc(fila.Cells["colRfc"].Value.ToString().Replace(" ", ""));
                        if (validarRfc.Trim().Length > 0)
                        {
                            fila.Cells["colMensaje"].Value = validarRfc;
                            fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                            errores++;
                            continue;
                        }
                        var datosfiscales = new Common.Entities.DatosFiscales();
                        // Datos Generales
                        datosfiscales.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
                        datosfiscales.fechaCreacion = DateTime.Now;
                        datosfiscales.idCliente = 0;
                        datosfiscales.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;
                        datosfiscales.fechaModificacion = System.DateTime.Now;
                        // Empty Excel cells arrive as DBNull in the bound table, whose ToString
                        // gives an empty string, so empty optional fields are saved as "".
                        datosfiscales.nombreRazonSocial = razonSocial.Trim().ToUpper().Trim();
                        datosfiscales.rfc = fila.Cells["colRfc"].Value.ToString().ToUpper().Trim().Replace(" ", "");
                        datosfiscales.pais = new Common.Entities.Pais { idPais = int.Parse("1"), descripcion = "México" };

                        // The IDs are compared with int.Parse; a value that parsed as long but is
                        // outside the int range throws here and ends the run through the catch.
                        var estadoTmp = estados.Where(x => x.idEstado == int.Parse(fila.Cells["colIdEstado"].Value.ToString())).FirstOrDefault();
                        if (estadoTmp == null)
                        {
                            fila.Cells["colMensaje"].Value = "No se encontró el Estado";
                            fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                            errores++;
                            continue;
                        }
                        else
                        {
                            datosfiscales.estado = new Common.Entities.Estado { idEstado = estadoTmp.idEstado, descripcion = estadoTmp.descripcion };
                        }

                        // The municipality must match both its own ID and the state found above.
                        var municipioTmp = municipios.Where(x => x.idEstado == estadoTmp.idEstado  && x.idMunicipio == int.Parse(fila.Cells["colIdMunicipio"].Value.ToString())).FirstOrDefault();
                        if (municipioTmp == null)
                        {
                            fila.Cells["colMensaje"].Value = "No se encontró el Municipio";
                            fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                            errores++;
                            continue;
                        }
                        else
                        {
                            datosfiscales.municipio = new Common.Entities.Municipio { idMunicipio = municipioTmp.idMunicipio, descripcion = municipioTmp.descripcion };
                        }

                        // The city is likewise matched within the found state, through its
                        // estado.idEstado.
                        var ciudadSel = ciudades.Where(x => x.estado.idEstado == estadoTmp.idEstado && x.idCiudad == int.Parse(fila.Cells["colIdCiudad"].Value.ToString())).FirstOrDefault();
                        if (ciudadSel == null)
                        {
                            fila.Cells["colMensaje"].Value = "No se encontró la Ciudad";
                            fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                            errores++;
                            continue;
                        }
                        else
                        {
                            datosfiscales.ciudad = new Common.Entities.Ciudad { idCiudad = ciudadSel.idCiudad, descripcion = ciudadSel.descripcion };
                        }

                        // Colonias are looked up by the postal code text, and the row's colonia ID
                        // must then match one of the returned entries.
                        var colTmp = catalogosFacturacionModelo.catalogoColoniasCodigoPostal(false, fila.Cells["colCodigoPostal"].Value.ToString());
                        if (colTmp == null || (colTmp != null && colTmp.Count() == 0))
                        {
                            fila.Cells["colMensaje"].Value = "No se encontraron colonias para el C.P.";
                            fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                            errores++;
                            continue;
                        }
                        else
                        {
                            // The colonia ID is compared with idCodigoPostal of the colonias
                            // returned for the postal code.
                            var c2 = colTmp.Where(x => x.idCodigoPostal == long.Parse(idColonia));
                            if(c2 == null || (c2 != null && c2.Count() == 0))
                            {
                                fila.Cells["colMensaje"].Value = "No se encontró colonia con el ID";
                                fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                                errores++;
                                continue;
                            }
                            var c = c2.First();
                            if (c == null)
                            {
                                fila.Cells["colMensaje"].Value = "No se encontró colonia";
                                fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                                errores++;
                                continue;
                            }
                            else
                            {
                                // Only the colonia's description is stored in the fiscal data, not
                                // its ID.
                                datosfiscales.colonia = c.descripcion;
                            }
                        }

                        datosfiscales.codigoPostal = fila.Cells["colCodigoPostal"].Value.ToString().Trim();
                        datosfiscales.calle = fila.Cells["colCalle"].Value.ToString().Trim().ToUpper();
                        datosfiscales.numeroExterior = fila.Cells["colNumExterior"].Value.ToString().Trim();
                        datosfiscales.numeroInterior = fila.Cells["colNumInterior"].Value.ToString().Trim();
                        datosfiscales.telefono = fila.Cells["colTelefono"].Value.ToString().Trim();
                        // The three e-mail addresses are stored lower-cased, while the name, RFC
                        // and street are upper-cased.
                        datosfiscales.correo = fila.Cells["colCorreo1"].Value.ToString().Trim().ToLower();
                        datosfiscales.correo2 = fila.Cells["colCorreo2"].Value.ToString().Trim().ToLower();
                        datosfiscales.correo3 = fila.Cells["colCorreo3"].Value.ToString().Trim().ToLower();
                        datosfiscales.regimenFiscal = fila.Cells["colRegimenFiscal"].Value.ToString().Trim();
                        datosfiscales.usoCfdi = fila.Cells["colUsoCfdi"].Value.ToString().Trim();

                        datosfiscales.movimientoSucursal = movimientoSucursalInicializar(datosfiscales.idDatosFiscales, datosfiscales.CODIGO_MODELO, "Datos Fiscales");
                        // The second save is attempted only when this one returns an ID greater
                        // than zero; a row saved here but refused by the second save is still
                        // counted as an error.
                        long guardado = clienteModelo.guardarDatosFiscales(datosfiscales);
                        if (guardado > 0)
                        {
                            bool guardadoEstado = guardarDatosContpaq(datosfiscales, fila);
                            if (guardadoEstado)
                            {
                                fila.Cells["colMensaje"].Value = "Guardado en Contpaq OK";
                                fila.DefaultCellStyle.BackColor = System.Drawing.Color.SeaGreen;
                                correctos++;
                            }
                            else
                            {
                                fila.Cells["colMensaje"].Value = "No se pudo guardar en Contpaq";
                                fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                                errores++;
                            }
                        }
                        else
                        {
                            fila.Cells["colMensaje"].Value = "No se pudo guardar la informacion";
                            fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                            errores++;
                        }

                    }
                    else
                    {
                        fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                        errores++;
                    }
                }

                // With 10 rows, 7 saved and 3 rejected, this reads 7 registro(s) correcto(s), 3
                // registro(s) incorrecto(s), Total de registros: 10, followed by the elapsed time.
                tiempoTranscurrido = calculaMinutos();
                dActualizaciones.modificarControles(0, lblEstatus, $"{correctos} registro(s) correcto(s), {errores} registro(s) incorrecto(s), Total de registros: {txtRegistros.Text}, en {tiempoTranscurrido}", true, System.Drawing.Color.MediumSeaGreen);
            }
            catch(Exception ex)
            {
                tiempoTranscurrido = calculaMinutos();
                dActualizaciones.modificarControles(0, lblEstatus, $"Error al procesar [" + razonSocial + "] - " + ex.Message + ", tiempo transcurrido: " + tiempoTranscurrido + ".", true, System.Drawing.Color.DarkRed);
            }
        }

        /// <summary>
        /// Runs the save on a thread-pool task and blocks on Result until it finishes; an exception
        /// inside the task comes out of Result wrapped in an AggregateException and reaches
        /// procesar's catch.
        /// </summary>
        private bool guardarDatosContpaq(Common.Entities.DatosFiscales datosFiscales, DataGridViewRow fila)
        {
            var task = System.Threading.Tasks.Task<bool>.Run(() => datosFiscalesContpaqi(datosFiscales, fila));

            return task.Result;
        }

        /// <summary>
        /// Wraps the fiscal data in a new Cliente and treats Exito equal to 0 as failure. It writes
        /// the response message into the row, but the caller then overwrites colMensaje with its
        /// own text.
        /// </summary>
        private bool datosFiscalesContpaqi(Common.Entities.DatosFiscales datosFiscales, DataGridViewRow fila)
        {
            Common.Entities.Cliente cliente = new Common.Entities.Cliente();
            cliente.datosFiscales = datosFiscales;
            Common.Response.Respuesta respuesta = facturaModelo.GuardarCliente(cliente);
            if (respuesta.Exito == 0)
            {
                fila.Cells["colMensaje"].Value = respuesta.Mensage;
                fila.DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns an empty string when the RFC passes, otherwise one or more lines each starting
        /// with ==&gt;. For example, an empty value gives the "El RFC" line, a 6-character value
        /// gives the length line, and a 12- or 13-character value is checked against existing
        /// clients with validarRfcExistente. Callers remove inner spaces, and here only the outer
        /// whitespace is trimmed.
        /// </summary>
        private string validaRfc(string rfc)
        {
            System.Text.StringBuilder aviso = new System.Text.StringBuilder("");

            if (rfc.Trim().Length == 0)
            {
                aviso.Append("==>El RFC\n");
            }

            if (rfc.Trim().Length > 0)
            {
                // The existence query runs only when the length is valid, so the two length
                // warnings and the duplicate warning never appear together.
                if (rfc.Trim().Length < 12 || rfc.Trim().Length > 13)
                {
                    aviso.Append("==>La longitud del RFC no es válida.\n");
                }
                else
                {
                    var existeRfc = clienteModelo.validarRfcExistente(rfc.Trim(), 0);
                    if (existeRfc)
                    {
                        aviso.Append("==>El Rfc especificado ya existe.\n");
                    }
                }
            }
            return aviso.ToString();
        }



        /// <summary>
        /// Under one minute it reports seconds, otherwise minutes, both with two decimals in the
        /// current culture: 45 seconds gives 45.00 Segundos and 90 seconds gives 1.50 Minutos.
        /// </summary>
        private string calculaMinutos()
        {
            endTime = DateTime.Now;
            TimeSpan duration = endTime - startTime;
            if (duration.TotalMinutes < 1)
            {
                return duration.TotalSeconds.ToString("N2") + " Segundos";
            }
            return duration.TotalMinutes.ToString("N2") + " Minutos";
        }

        /// <summary>
        /// Builds the branch-movement record attached to each saved fiscal data entry, marked as a
        /// manual edit by the logged-in user from the current branch.
        /// </summary>
        private Common.Entities.MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            Common.Entities.MovimientoSucursal ms = new Common.Entities.MovimientoSucursal();
            ms.tipoMovimiento = Common.ValueObjects.TipoMovimiento.EDITAR;
            ms.modoMovimiento = Common.ValueObjects.ModoMovimiento.MANUAL;
            ms.fechaModificacion = DateTime.Now;
            ms.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;
            ms.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
            ms.fechaCreacion = DateTime.Now;
            ms.descripcion = descripcion;
            // A non-numeric code throws FormatException here, and in procesar that ends the whole
            // run.
            ms.codigoModelo = int.Parse(codigoModelo);
            ms.idEntidad = idEntidad;
            ms.idSucursalOrigen = Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal;
            return ms;
        }

        /// <summary>
        /// Resets the title, sheet list, counter and grid, then closes the workbook without saving
        /// and quits the Excel instance behind it. Any exception is swallowed, so callers such as
        /// FormClosing never fail because of it. btnProcesar is not disabled here.
        /// </summary>
        private void cerrarArchivo()
        {
            try
            {
                Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, ".", System.Drawing.Color.DarkRed);
                Text = "Actualización de envios";
                cboHoja.Items.Clear();
                txtRegistros.Text = "0";
                dgvProductos.DataSource = null;
                if (libroDeTrabajo != null)
                {
                    // The Application reference is taken before Close so the Excel instance can
                    // still be quit afterwards.
                    var aplicacionExcel = libroDeTrabajo.Application;
                    libroDeTrabajo.Close(false, Type.Missing, Type.Missing);
                    aplicacionExcel.Quit();
                    // Clearing the field keeps later calls from closing the same workbook twice.
                    libroDeTrabajo = null;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The length check skips the calls that happen while no sheet name is selected, such as
        /// when the list is cleared.
        /// </summary>
        private void cboHoja_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboHoja.Text.Trim().Length > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, ".", System.Drawing.Color.DarkRed);
                cargar(cboHoja.Text);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the grid contents with the rows of the named sheet. The grid and counter are
        /// cleared first, so a failed read leaves an empty grid. Only DataException and
        /// AccessViolationException are caught here; other exceptions leave this method.
        /// </summary>
        private void cargar(string nombreHoja)
        {
            dgvProductos.AutoGenerateColumns = false;
            // The sheet name goes in brackets with a trailing "$" to address a worksheet, as
            // the Excel OLE DB provider did. The selected column names must match the DataPropertyName
            // of each grid column, or those cells stay empty. Rows missing a state, city or
            // municipality id are dropped here and never reach processing.
            string consulta = "select mensaje, razonsocial,crfc,idEstado,idCiudad,idMunicipio,codigopostal,idColonia,calle,numexterior,numinterior,ctelefono1,correo1,correo2,correo3,usocfdi,regimenfiscal from ["+ nombreHoja  + "$] where idEstado is not null and idCiudad is not null and idMunicipio is not null; ";

            dgvProductos.DataSource = null;
            txtRegistros.Text = "0";

            DataTable Tabla = new DataTable("datos");
            try
            {
                // Reads the file picked in btnCargarArchivo_Click.
                HojaExcel.llenar(Tabla, nombreArchivo, consulta);

                dgvProductos.DataSource = Tabla;
                txtRegistros.Text = dgvProductos.Rows.Count.ToString();

                if (dgvProductos.Rows.Count == 0)
                {
                    Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se encontraron Cambios.", System.Drawing.Color.DarkRed);
                }
                else
                {
                    // Processing is enabled only once a sheet has at least one row.
                    btnProcesar.Enabled = true;
                    Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, $"Hoja cargada correctamente con {dgvProductos.Rows.Count} registros.", System.Drawing.Color.DarkSeaGreen);
                }
            }
            catch (DataException dataException)
            {
                MessageBox.Show("Error " + dataException.Message, "Actualizacion de envios");
                Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al cargar los datos de la hoja. Favor de validar el formato.", System.Drawing.Color.DarkRed);
            }
            catch (AccessViolationException ex)
            {
                MessageBox.Show("Error " + ex.Message, "Actualizacion de envios");
                Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al cargar los datos de la hoja. Favor de validar el formato.", System.Drawing.Color.DarkRed);
            }
        }

        private void frmActualizarPrecios_FormClosing(object sender, FormClosingEventArgs e)
        {
            cerrarArchivo();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            cerrarArchivo();
        }

        /// <summary>
        /// Any failure while reading the Contpaqi configuration counts as having none, and then the
        /// whole control panel is disabled, so no file can be loaded or processed.
        /// </summary>
        private void frmCargarClientesContpaq_Load(object sender, EventArgs e)
        {
            try
            {
                configuracion = new Domain.Models.CFDIComprobanteModelo().obtenerConfiguracionContpaqi(Common.Cache.UsuarioLoginCache.sistema, Environment.MachineName, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch
            {
                configuracion = null;
            }
            if (configuracion == null)
            {
               Common.Cache.Mensajes.alert("No se pudo cargar la configuración del Contpaqi.\nLos controles no estarán habilitados.", Text);
                panelControles.Enabled = false;
            }
        }

        /// <summary>
        /// The messages that procesar writes into colMensaje are stored in the bound table's
        /// mensaje column, so the export carries each row's result; the row colors are not
        /// exported.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (dgvProductos.Rows.Count == 0)
            {
                Common.Cache.Mensajes.alert("No hay registros para exportar.", Text);
                return;
            }
            Common.Utils.Utils.exportarTablaExcel((DataTable)dgvProductos.DataSource, "Resultado", "resultados");
        }
    }
}
