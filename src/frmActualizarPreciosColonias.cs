/*
 * Lets a user export a workbook of colonias from the cloud, then load an edited .xlsx, review one
 * sheet's rows in a grid and save each row's parametro, flete and fleteDomingo back through
 * ColoniaModelo. The steps run in order: btnCargarArchivo_Click stores the path and opens the
 * workbook through Interop to fill cboHoja; picking a sheet calls cargar, which queries that sheet
 * into dgvProductos and enables btnProcesar; btnProcesar_Click starts procesar asynchronously.
 * cerrarArchivo is the shared reset, run before each export or load, by btnNuevo, on closing and
 * after the dialog returns. startTime is set by btnProcesar_Click and read by calculaMinutos.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Delegados;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Microsoft.Office.Interop.Excel;

namespace Presentation.Formularios
{
    public partial class frmActualizarPreciosColonias : Form
    {
        /// <summary>
        /// Set in btnCargarArchivo_Click; cerrarArchivo closes it without saving and quits the
        /// Excel application that owns it.
        /// </summary>
        public Workbook libroDeTrabajo;
        private ColoniaModelo coloniaModelo = new ColoniaModelo();
        private ReporteModelo reporteModelo = new ReporteModelo();
        private MovimientoSucursal movimientoSucursal = null;
        /// <summary>
        /// Full path of the chosen file; cargar reads the sheet's rows from this path, so a sheet
        /// can be loaded only after a file has been chosen.
        /// </summary>
        private string nombreArchivo = "";
        private DActualizaciones dActualizaciones = new DActualizaciones();
        /// <summary>
        /// Stamped when processing starts; calculaMinutos subtracts it from endTime to report
        /// elapsed time.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;

        public frmActualizarPreciosColonias()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so cerrarArchivo runs only afterwards.
        /// </summary>
        public void inicializar(IWin32Window owner) 
        {
            ShowDialog(owner);
            cerrarArchivo();
        }

        private void btnGenerarFormato_Click(object sender, EventArgs e)
        {
            // Clears any loaded file and grid first, so the export starts from an empty form.
            cerrarArchivo();
            ReporteDTO resultado = new ReporteDTO();
            // The connection type is set before the query, so the report is read over the cloud
            // connection.
            reporteModelo.tipoConexion = Common.ValueObjects.TipoConexion.cloud;
            resultado=reporteModelo.reporteColoniaActualizarPrecios(resultado);
            if (resultado.reporte != null && resultado.reporte.Rows.Count>0)
            {
                   // The primary key is cleared before the table goes to
                   // Utils.actualizarPrecioColonias; the file name carries the current date as
                   // day-month-year inside brackets.
                   resultado.reporte.PrimaryKey = null;
                   bool formatoGenerado = Utils.actualizarPrecioColonias(resultado.reporte, string.Format("FormatoColonias_[{0:dd-MM-yyyy}]",DateTime.Now), "actualizarPrecios");
                   resultado.reporte.Dispose();
                   // The success message is shown first; when formatoGenerado is false the next
                   // message replaces it.
                   Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Formato generado correctamente.", Color.MediumSeaGreen);

                   if (!formatoGenerado)
                   {                                      
                       Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se guardó el formato.", System.Drawing.Color.DarkRed);
                   }                                     
            }
            else
            { 
              // Covers both a null report and one with zero rows; no file is written.
              Mensajes.alert("No se encontró Información para generar el formato de actualización",this.Text);                
            }

        }

        private void btnCargarArchivo_Click(object sender, EventArgs e)
        {            
            cerrarArchivo();
            OpenFileDialog dialogoDeArchivo = new OpenFileDialog();
            try
            {
                // Only .xlsx files are offered.
                dialogoDeArchivo.Filter = "Excel 2010|*.xlsx";
                dialogoDeArchivo.Title = "Seleccione el Archivo de Carga";
                if (dialogoDeArchivo.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Emptying the list first keeps sheet names from an earlier file out of the
                    // new list.
                    cboHoja.Items.Clear();         
                    nombreArchivo = dialogoDeArchivo.FileName;
                    this.Text = "Actualización de Precios de Envios a Colonias [" + dialogoDeArchivo.FileName + "]";                   
                    Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                    // The workbook is opened through Interop only to list its sheet names; the
                    // rows themselves are read later from the file in cargar.
                    libroDeTrabajo = app.Workbooks.Open(dialogoDeArchivo.FileName);

                    // Each sheet name becomes an entry; choosing one raises
                    // cboHoja_SelectedIndexChanged, which loads it.
                    foreach (Worksheet hoja in libroDeTrabajo.Sheets)
                    {
                        cboHoja.Items.Add(hoja.Name.ToString());
                    }

                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Archivo cargado correctamente - Favor de seleccionar la hoja", Color.MediumSeaGreen);
                    Cursor.Current = Cursors.Default;
                }
                else 
                {                    
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se seleccionó archivo.", Color.DarkRed);                    
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the dialog, Interop or the workbook open, shows the full
                // exception text.
                MessageBox.Show(ex.ToString(), "Actualizacion de precios");                
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el archivo, favor de validar.", Color.DarkRed);
            }
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            startTime = DateTime.Now;
            // panelControles is passed with false before the work and again with true from the
            // completion callback, bracketing the run.
            dActualizaciones.modificarControles(1, panelControles, "",false, Color.MediumSeaGreen);
            dActualizaciones.llamadaActualizaciones = new DActualizaciones.LlamadaActualizaciones(procesar);

            // Delegate BeginInvoke runs procesar on a thread-pool thread; the lambda runs on that
            // pool thread once procesar returns.
            dActualizaciones.asyncrona = dActualizaciones.llamadaActualizaciones.BeginInvoke(new AsyncCallback((res) =>
            {             
                dActualizaciones.modificarControles(1, panelControles, "", true, Color.MediumSeaGreen);
            }), null);
        }

        /// <summary>
        /// Started on a thread-pool thread via BeginInvoke, it hands itself to the UI thread, as it
        /// reads and paints the grid's rows. Rows whose prices or id fail to parse are painted
        /// IndianRed and counted as errors; a failed save is also counted as an error but still
        /// adds to totalProcesados.
        /// </summary>
        private void procesar()
        {
            // Invoke blocks the pool thread until procesar finishes on the UI thread, so the
            // completion callback fires only after every row is handled.
            if (InvokeRequired)
            {
                Invoke(new Action(procesar));
                return;
            }
            string codigoActual="";
            string tiempo = "";
            try
            {
                   int totalProcesados = 0;
                   int registrosErroneos = 0;
                   double valorNumerico = 0;
                   long valorNumericoEntero = 0;
                   foreach (DataGridViewRow fila in dgvProductos.Rows)
                   {                        
                        // Shows, for example, "Procesando registro 3 de 25", with the total taken
                        // from txtRegistros; the current number is totalProcesados plus one, which
                        // does not advance for rows that fail parsing.
                        dActualizaciones.modificarControles(0, lblEstatus, string.Format("Procesando registro {0} de {1}", (totalProcesados+1),txtRegistros.Text), true, Color.MediumSeaGreen);
                        // Resetting to Silver clears any red mark from an earlier run before this
                        // row is checked.
                        fila.DefaultCellStyle.BackColor = Color.Silver;
                        // Cell 1 is the colonia description, kept so the error message can name
                        // the row being handled.
                        codigoActual = fila.Cells[1].Value.ToString();
                        // Cells follow the grid's column order: 0 idColonia, 3 parametro, 4 flete,
                        // 5 fleteDomingo; valorNumerico is only a parse target. For "12.5", "30",
                        // "abc", "7" the third test fails, so the row turns red and counts as an
                        // error. A null cell throws and ends the loop through the catch.
                        if (double.TryParse(fila.Cells[3].Value.ToString(),out valorNumerico) && double.TryParse(fila.Cells[4].Value.ToString(), out valorNumerico) && double.TryParse(fila.Cells[5].Value.ToString(), out valorNumerico) && long.TryParse(fila.Cells[0].Value.ToString(), out valorNumericoEntero))
                        {
                            
                            // The colonia is reread by id; when none exists the row is skipped
                            // with no color change and no count.
                            Colonia temporal = coloniaModelo.coloniaPorId(long.Parse(fila.Cells[0].Value.ToString()));

                            if (temporal == null)
                            {
                               
                                continue;
                            }

                            temporal.parametro = double.Parse(fila.Cells[3].Value.ToString());
                            temporal.flete = double.Parse(fila.Cells[4].Value.ToString());
                            temporal.fleteDomingo = double.Parse(fila.Cells[5].Value.ToString());
                            // Each save carries an audit record tied to the colonia id.
                            temporal.movimientoSucursal = movimientoSucursalInicializar(long.Parse(fila.Cells[0].Value.ToString()), "13", "Actualizacion de envíos colonias");
                            long resultado = coloniaModelo.guardar(temporal);
                           

                            // guardar returning zero or less is treated as a failed save.
                            if (resultado <= 0)
                            {
                                fila.DefaultCellStyle.BackColor = Color.IndianRed;
                                registrosErroneos = registrosErroneos + 1;
                            }

                            totalProcesados = totalProcesados + 1;
                        }
                        else
                        {
                            fila.DefaultCellStyle.BackColor = Color.IndianRed;
                            registrosErroneos = registrosErroneos + 1;
                        }
                   }
                                        
                   // Because failed saves also count in totalProcesados, ten rows with one bad
                   // parse and one failed save report 9 correct and 2 incorrect out of 10.
                   tiempo = calculaMinutos();

                   dActualizaciones.modificarControles(0, lblEstatus, string.Format("{0} registro(s) correcto(s), {1} registro(s) incorrecto(s), Total de registros: {2}, en {3}", totalProcesados, registrosErroneos, txtRegistros.Text,tiempo), true, Color.MediumSeaGreen);
            }
            catch (Exception ex)
            {
                // An exception stops the loop, leaving later rows unprocessed; codigoActual names
                // the last row started.
                tiempo = calculaMinutos();

                dActualizaciones.modificarControles(0, lblEstatus, "Error al procesar ["+codigoActual+"] - " + ex.Message +", tiempo transcurrido: " + tiempo + ".", true, Color.DarkRed);
            }
        }

        /// <summary>
        /// Under a minute reports seconds, otherwise minutes, both with two decimals in the current
        /// culture: 45.5 s gives "45.50 Segundos", 90 s gives "1.50 Minutos".
        /// </summary>
        private string calculaMinutos()
        {
            endTime = DateTime.Now;
            TimeSpan timespan = endTime - startTime;
            
            if (timespan.TotalMinutes < 1)
            {
                return timespan.TotalSeconds.ToString("N2") + " Segundos";
            }
            return timespan.TotalMinutes.ToString("N2") + " Minutos";
        }

        /// <summary>
        /// Builds the audit record for one update, stamped now with the cached user as both creator
        /// and modifier and the current branch as origin; int.Parse throws if codigoModelo is not
        /// numeric.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal tempMovimientoSucursal = new MovimientoSucursal();
            tempMovimientoSucursal.tipoMovimiento = TipoMovimiento.actualizacion;
            tempMovimientoSucursal.modoMovimiento = ModoMovimiento.manual;
            tempMovimientoSucursal.fechaModificacion = DateTime.Now;
            tempMovimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            tempMovimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            tempMovimientoSucursal.fechaCreacion = DateTime.Now;
            tempMovimientoSucursal.descripcion = descripcion;
            tempMovimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            tempMovimientoSucursal.idEntidad = idEntidad;
            tempMovimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            return tempMovimientoSucursal;
        }

        /// <summary>
        /// The screen is reset before the workbook is closed, so even if the Interop calls throw,
        /// the grid, sheet list and count are already cleared; the empty catch hides any such
        /// failure.
        /// </summary>
        private void cerrarArchivo() 
        {
            try
            {                
                Mensajes.mostrarOcultarMensaje(false, lblEstatus, ".", System.Drawing.Color.DarkRed);
                this.Text = "Actualización de envios";
                cboHoja.Items.Clear();
                txtRegistros.Text = "0";               
                dgvProductos.DataSource = null;               
                  
                 // Close(false) discards changes, and Quit ends the Excel instance opened for the
                 // sheet list.
                 if (libroDeTrabajo != null)
                 {
                     libroDeTrabajo.Close(false);
                     libroDeTrabajo.Application.Quit();
                 }                
            }
            catch
            { }
        }

        private void cboHoja_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // Clearing the items leaves the text empty, so that event does not start a load.
            if (cboHoja.Text.Trim().Length > 0)
            {               
                 Cursor.Current = Cursors.WaitCursor;
                 Mensajes.mostrarOcultarMensaje(false, lblEstatus, ".", System.Drawing.Color.DarkRed);
                 cargar(cboHoja.Text);            
                 Cursor.Current = Cursors.Default;            
               }            
        }

        private void cargar(string nombreHoja)
        {
            dgvProductos.AutoGenerateColumns = false;
            // The sheet is addressed as [name$], the OLE DB Excel table syntax; the headers must
            // match these column names, and the sheet also needs a validacion column, used only as
            // a filter. Only rows with validacion above zero and all three prices present are
            // returned, sorted by description.
            string consultaSql = "select idColonia,Descripcion,Municipio,parametro,flete,fleteDomingo from [" + nombreHoja + "$] where validacion > 0 and parametro is not null and flete is not null and fleteDomingo is not null order by descripcion";
            dgvProductos.DataSource = null;
            txtRegistros.Text = "0";
            System.Data.DataTable dt = new System.Data.DataTable("datos");  
            try
            {
                  // The query runs on the sheet of the file chosen in btnCargarArchivo_Click;
                  // failures surface as DataException in the catch below.
                  HojaExcel.llenar(dt, nombreArchivo, consultaSql);
                  dgvProductos.DataSource = dt;
                  // With user-added rows disabled, the grid count equals the number of data rows.
                  txtRegistros.Text = dgvProductos.Rows.Count.ToString();
                  if (dgvProductos.Rows.Count == 0)
                  {                      
                      Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se encontraron Cambios.", System.Drawing.Color.DarkRed);                      
                  }
                  else
                  {                      
                      // The button is enabled only when the sheet yields at least one row.
                      btnProcesar.Enabled = true;
                      Mensajes.mostrarOcultarMensaje(true, lblEstatus, string.Format("Hoja cargada correctamente con {0} registros.", dgvProductos.Rows.Count), System.Drawing.Color.DarkSeaGreen);
                  }

                  
            }
            catch (DataException ex)
            {               
                MessageBox.Show("Error " + ex.Message, "Actualizacion de envios");
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al cargar los datos de la hoja. Favor de validar el formato.", System.Drawing.Color.DarkRed);
            }
            catch (AccessViolationException ex)
            {                
                // Only DataException and AccessViolationException are caught here; other
                // exceptions propagate to the combo-box event handler.
                MessageBox.Show("Error " + ex.Message, "Actualizacion de envios");
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al cargar los datos de la hoja. Favor de validar el formato.", System.Drawing.Color.DarkRed);
            }
        }

        private void frmActualizarPrecios_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form releases the workbook and clears the screen.
            cerrarArchivo();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Returns the form to its empty starting state.
            cerrarArchivo();
        }

    }
}
