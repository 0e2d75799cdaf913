/*
 * Gathers static helpers for the Windows Forms screens. These include key-press filters and
 * validators, totals for product grids whose prices include IVA, and date rules for deliveries and
 * payroll weeks. There are also file and printer utilities that call CUPS, chmod or xdg-open when
 * not on Windows, Excel export through LibroExcel, SMTP mail and amounts written out in Spanish
 * words. The grid helpers write N2 text into cells and read it back through numero, so values
 * travel as formatted strings. The configuration fields are read once, when the class is first
 * used.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;

namespace Common.Utils
{
    public static class Utils
    {
        // Rutas y direcciones de este equipo (App.config).
        public static readonly string RUTA_ARCHIVOS = ConfigurationManager.AppSettings["RUTA_ARCHIVOS"];
        /// <summary>
        /// Each setting is null when its key is missing from App.config.
        /// </summary>
        public static readonly string RUTA_ARCHIVOS_LOCAL = ConfigurationManager.AppSettings["RUTA_ARCHIVOS_LOCAL"];
        public static readonly string URL_ACTUALIZACIONES = ConfigurationManager.AppSettings["URL_ACTUALIZACIONES"];
        public static readonly string CARPETA_ACTUALIZACION = ConfigurationManager.AppSettings["CARPETA_ACTUALIZACION"];
        public static readonly string urlHubs = ConfigurationManager.AppSettings["urlHubs"];
        // Conexión activa, al final del título de la ventana principal.
        public const string CONEXION = " - [LOCAL]";

        /// <summary>
        /// Prices already include IVA, so a total of 116.00 splits into a subtotal of 100.00 and
        /// IVA of 16.00.
        /// </summary>
        private const double TASA_IVA = 0.16;

        #region Validaciones

        // Sin importar mayúsculas, salvo un nombre exacto (FACTURA y Factura son valores distintos).
        public static T ParseEnum<T>(string value) where T : struct
        {
            // ignoreCase is true only when value is not an exact member name. A name that matches
            // no member in any case makes Enum.Parse throw ArgumentException.
            return (T)global::System.Enum.Parse(typeof(T), value, !global::System.Enum.IsDefined(typeof(T), value));
        }

        /// <summary>
        /// Used as an extension, estatus.inList(A, B) is true when estatus equals any listed value
        /// under the type's default equality.
        /// </summary>
        public static bool inList<T>(this T value, params T[] list)
        {
            return list.Contains(value);
        }

        // Un valor de un enum con alias se muestra con su primer nombre en mayúsculas (REMISION, no remision ni REMISIONES).
        public static string nombreEnum(object valor)
        {
            // The public static fields of an enum type are its members, so this collects every
            // name, aliases included, whose value equals valor.
            var nombres = valor.GetType().GetFields(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static)
                .Where(f => f.GetValue(null).Equals(valor)).Select(f => f.Name).ToList();
            // An all-uppercase name wins; otherwise the first name found is used, and ToString is
            // the fallback when no field matched.
            return nombres.FirstOrDefault(n => n == n.ToUpperInvariant()) ?? nombres.FirstOrDefault() ?? valor.ToString();
        }

        // Un combo llenado con los valores de un enum con alias los muestra con nombreEnum.
        public static void mostrarNombresEnum(ComboBox combo)
        {
            combo.FormattingEnabled = true;
            // Format changes only the displayed text; the item itself stays the enum value, so
            // SelectedItem still returns it.
            combo.Format += (s, e) => e.Value = nombreEnum(e.ListItem);
        }

        public static void soloNumeros(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace stay allowed, so the user can still delete.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        // Dígitos y un solo punto decimal.
        public static void soloNumerosDecimal(object sender, KeyPressEventArgs e)
        {
            // The dot is refused only when the sender is a TextBox that already holds one. Every
            // other key goes through soloNumeros, so commas and minus signs are refused.
            if (e.KeyChar == '.')
                e.Handled = sender is TextBox texto && texto.Text.Contains(".");
            else
                soloNumeros(sender, e);
        }

        public static bool IsMailValid(string correo)
        {
            try
            {
                // Comparing the parsed Address with the input rejects text that MailAddress
                // accepts but rewrites, such as a display name with the address in angle brackets.
                return new MailAddress(correo).Address == correo;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public static bool validarUrl(string url)
        {
            // Only absolute http or https URLs pass; relative text and other schemes such as ftp
            // return false.
            return Uri.TryCreate(url, UriKind.Absolute, out Uri uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        // rutaSinExtension: carpeta + serie + folio; deben existir el .xml y el .pdf.
        public static bool validarArchivosExistentesCFDI(string rutaSinExtension)
        {
            // Both files must exist; either one alone gives false.
            return File.Exists(rutaSinExtension + ".xml") && File.Exists(rutaSinExtension + ".pdf");
        }

        // La impresora existe en CUPS y está lista (inactiva o imprimiendo).
        public static bool validarEstatusImpresora(string nombreImpresora)
        {
            // The printer name is quoted so that it reaches lpstat -p as a single argument.
            var inicio = new ProcessStartInfo("lpstat", "-p \"" + nombreImpresora + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // lpstat responde en el idioma del escritorio; se le pide en inglés para leer su estado.
            inicio.EnvironmentVariables["LC_ALL"] = "C";
            using (Process lpstat = Process.Start(inicio))
            {
                string estado = lpstat.StandardOutput.ReadToEnd();
                lpstat.WaitForExit();
                // Success needs a zero exit code and output that mentions idle or printing without
                // mentioning disabled.
                return lpstat.ExitCode == 0 && (estado.Contains("idle") || estado.Contains("printing")) && !estado.Contains("disabled");
            }
        }

        // En este equipo, administrador es el usuario root.
        public static bool IsRunAsAdministrator()
        {
            // Off Windows, only the user name is checked.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return Environment.UserName == "root";
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        #endregion

        #region Totales

        // Suma la columna de importe; los precios incluyen IVA, así que subtotal = total / 1.16.
        public static void calcularTotales(DataGridView dgv, int colImporte, TextBox txtIva, TextBox txtSubtotal, TextBox txtTotal,
            TextBox txtDescuento = null, int colDescuento = -1, Label lblPeso = null)
        {
            double total = 0, descuento = 0, peso = 0;
            foreach (DataGridViewRow fila in dgv.Rows)
            {
                // numero turns empty or unparsable cells into 0, so such rows add nothing instead
                // of throwing.
                total += numero(fila.Cells[colImporte].Value);
                if (colDescuento >= 0)
                    descuento += numero(fila.Cells[colDescuento].Value);
                // Weight is summed only when a label is given and the grid has a column named
                // colPesoTotal.
                if (lblPeso != null && dgv.Columns.Contains("colPesoTotal"))
                    peso += numero(fila.Cells["colPesoTotal"].Value);
            }
            // txtTotal must not be null, while txtIva and txtSubtotal are optional.
            escribirTotales(total, txtIva, txtSubtotal, txtTotal);
            if (txtDescuento != null)
                txtDescuento.Text = descuento.ToString("N2");
            if (lblPeso != null)
                lblPeso.Text = peso.ToString("N2");
        }

        // Total de un viaje: solo cuentan los renglones que llevan cantidad en la columna del viaje (colDivision).
        public static void calcularTotalesDivision(DataGridView dgv, int colImporte, TextBox txtIva, TextBox txtSubtotal, TextBox txtTotal,
            TextBox txtDescuento, int colDescuento, int colDivision)
        {
            double total = 0, descuento = 0;
            foreach (DataGridViewRow fila in dgv.Rows)
            {
                // Rows whose division cell is 0, negative, empty or unparsable are skipped, and no
                // weight is computed in this variant.
                if (numero(fila.Cells[colDivision].Value) <= 0)
                    continue;
                total += numero(fila.Cells[colImporte].Value);
                if (colDescuento >= 0)
                    descuento += numero(fila.Cells[colDescuento].Value);
            }
            escribirTotales(total, txtIva, txtSubtotal, txtTotal);
            if (txtDescuento != null)
                txtDescuento.Text = descuento.ToString("N2");
        }

        // importe = cantidad × precio; el IVA es el contenido en el importe; con calcularPeso, peso total = cantidad × peso.
        public static void cambiarImporte(DataGridViewRow row, int colCantidad, int colPrecio, int colIva, int colImporte,
            bool calcularPeso = false, string colPeso = null, string colPesoTotal = null)
        {
            double cantidad = numero(row.Cells[colCantidad].Value);
            double importe = cantidad * numero(row.Cells[colPrecio].Value);
            // For example, cantidad 2 and precio 58 give an importe of 116.00 and IVA of 116 − 100
            // = 16.00, both stored as N2 text.
            row.Cells[colImporte].Value = importe.ToString("N2");
            row.Cells[colIva].Value = (importe - importe / (1 + TASA_IVA)).ToString("N2");
            // Weight needs calcularPeso and both column names; otherwise the weight cell is left
            // as it was.
            if (calcularPeso && colPeso != null && colPesoTotal != null)
                row.Cells[colPesoTotal].Value = (cantidad * numero(row.Cells[colPeso].Value)).ToString("N2");
        }

        private static void escribirTotales(double total, TextBox txtIva, TextBox txtSubtotal, TextBox txtTotal)
        {
            // IVA is taken as total minus subtotal, so before rounding the two always add up
            // exactly to the total.
            double subtotal = total / (1 + TASA_IVA);
            if (txtSubtotal != null)
                txtSubtotal.Text = subtotal.ToString("N2");
            if (txtIva != null)
                txtIva.Text = (total - subtotal).ToString("N2");
            txtTotal.Text = total.ToString("N2");
        }

        private static double numero(object valor)
        {
            // Null and DBNull convert to an empty string and give 0. NumberStyles.Any with the
            // current culture accepts thousands separators and currency symbols, so text written
            // with N2 parses back.
            return double.TryParse(Convert.ToString(valor), NumberStyles.Any, CultureInfo.CurrentCulture, out double resultado) ? resultado : 0;
        }

        // Estatus de la venta en la etiqueta; con cobroFamiliar el cobro se hace en otra sucursal y no aquí.
        public static void pintarEstatus(EstatusVentas estatus, Label lbl, bool impreso, bool cobroFamiliar = false, string sucursalPago = "", Button btnPagar = null)
        {
            // Underscores in the enum name become spaces; PAGADO with impreso set shows 'PAGADO -
            // IMPRESO' on a green label.
            string texto = estatus.ToString().Replace('_', ' ');
            // Only CANCELADO and PAGADO have their own colour; every other status is steel blue.
            lbl.BackColor = estatus == EstatusVentas.CANCELADO ? Color.DarkRed : estatus == EstatusVentas.PAGADO ? Color.MediumSeaGreen : Color.SteelBlue;
            if (impreso)
                texto += " - IMPRESO";
            if (cobroFamiliar)
            {
                texto += " - COBRO EN " + sucursalPago;
                // The button is only ever disabled here, so enabling it again is up to the caller.
                if (btnPagar != null)
                    btnPagar.Enabled = false;
            }
            lbl.Text = texto;
            lbl.Visible = true;
        }

        public static bool remisionTieneEnvio(DataGridView dgvProductos)
        {
            List<string> productosEnvio = Listas.productosEnvio();
            // Compares the text of each row's cell 1 with the entries of Listas.productosEnvio(),
            // case-sensitively, and returns true at the first match.
            return dgvProductos.Rows.Cast<DataGridViewRow>().Any(fila => productosEnvio.Contains(Convert.ToString(fila.Cells[1].Value)));
        }

        // Mueve el renglón actual (esDerecha: al siguiente), habilita las flechas según haya más renglones y devuelve el id (celda 0).
        public static long seleccionarRegistroGrid(DataGridView dgv, bool esDerecha, Control adelante, Control atras)
        {
            // Without a current row the index starts at 0. With 5 rows and row 4 current, moving
            // right gives 5, which is clamped back to 4 and disables the forward control.
            int indice = dgv.CurrentRow == null ? 0 : dgv.CurrentRow.Index + (esDerecha ? 1 : -1);
            indice = Math.Max(0, Math.Min(indice, dgv.Rows.Count - 1));
            // The first visible cell is used because a hidden cell cannot become the current cell.
            dgv.CurrentCell = dgv.Rows[indice].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            adelante.Enabled = indice < dgv.Rows.Count - 1;
            atras.Enabled = indice > 0;
            // Cell 0 must hold text that long.Parse accepts; anything else throws.
            return long.Parse(dgv.Rows[indice].Cells[0].Value.ToString());
        }

        #endregion

        #region Fechas

        // Lunes = 0 … sábado = 5, domingo = 6.
        public static int diaDeLaSemanaNumero(DateTime fecha)
        {
            // DayOfWeek counts Sunday as 0, so Sunday gives (0+6)%7 = 6 and Monday gives (1+6)%7 =
            // 0.
            return ((int)fecha.DayOfWeek + 6) % 7;
        }

        // Texto del tramo del día cuando la entrega de hoy se captura fuera del horario de reparto; vacío dentro de él.
        public static string diaDeLaSemanaNumeroValidacionEntregaRemision(DateTime fecha)
        {
            int dia = diaDeLaSemanaNumero(fecha);
            if (dia == 6)
                return " el día";
            // Saturday (5) switches to ' la tarde' from 11:00 and other weekdays from 14:00;
            // earlier hours return an empty string.
            return fecha.Hour >= (dia == 5 ? 11 : 14) ? " la tarde" : "";
        }

        // Nota del día de entrega al inicio de los comentarios; reemplaza la anterior (diaEntregaRemision). Al limpiar la pantalla deja los comentarios vacíos.
        public static void diaSemanaString(DateTime fechaEntrega, bool envioExpress, bool transferencia, bool mejoravit, TextBox txtComentarios,
            ref string diaEntregaRemision, bool limpiandoDatos, bool clienteSeLoLleva)
        {
            // When clearing, diaEntregaRemision keeps its old value and only the text box is
            // emptied.
            if (limpiandoDatos)
            {
                txtComentarios.Text = "";
                return;
            }
            // The day name comes from es-MX and is uppercased, such as ENTREGA LUNES followed by
            // dd/MM/yyyy. Suffixes are added in the fixed order EXPRESS, TRANSFERENCIA, MEJORAVIT.
            string nota = clienteSeLoLleva ? "CLIENTE SE LO LLEVA"
                : "ENTREGA " + fechaEntrega.ToString("dddd dd/MM/yyyy", new CultureInfo("es-MX")).ToUpper();
            if (envioExpress) nota += " - EXPRESS";
            if (transferencia) nota += " - TRANSFERENCIA";
            if (mejoravit) nota += " - MEJORAVIT";
            string comentarios = txtComentarios.Text;
            // The previous note is removed only while the comments still start with it exactly. If
            // the user edited it, it stays and the new note goes in front of it.
            if (!string.IsNullOrEmpty(diaEntregaRemision) && comentarios.StartsWith(diaEntregaRemision))
                comentarios = comentarios.Substring(diaEntregaRemision.Length).TrimStart();
            txtComentarios.Text = (nota + " " + comentarios).Trim();
            // Storing the new note through ref lets the next call recognise and replace it.
            diaEntregaRemision = nota;
        }

        public static bool isBetweenDate(DateTime fecha, DateTime inicio, DateTime fin)
        {
            // Both ends are exclusive and the time of day counts, so a fecha equal to inicio
            // returns false.
            return inicio < fecha && fecha < fin;
        }

        public static bool isBetweenDateEqual(DateTime fecha, DateTime inicio, DateTime fin)
        {
            // Compares calendar days only and includes both ends; the times are ignored.
            return inicio.Date <= fecha.Date && fecha.Date <= fin.Date;
        }

        // Semana de nómina de domingo a sábado que contiene la fecha: inicio = fecha + atras, fin = fecha + adelante.
        public static ProcesoDiasPeriodoNomina periodoNominaCalcular(DateTime fecha)
        {
            int dia = (int)fecha.DayOfWeek;
            // A Wednesday (DayOfWeek 3) gives atras −3, back to Sunday, and adelante 3, up to
            // Saturday; fecha is stored without its time.
            return new ProcesoDiasPeriodoNomina { fecha = fecha.Date, atras = -dia, adelante = 6 - dia };
        }

        /// <summary>
        /// The result is negative when fin is earlier than inicio.
        /// </summary>
        public static TimeSpan CalculateTimeDifference(DateTime inicio, DateTime fin)
        {
            return fin - inicio;
        }

        #endregion

        #region Archivos

        /// <summary>
        /// Random is not thread-safe, so every use of this shared instance goes through the lock.
        /// </summary>
        private static readonly Random aleatorio = new Random();

        public static string GenerarNumeroUnico18Digitos()
        {
            // The 15 digits of yyMMddHHmmssfff plus a zero-padded 000–999 suffix make 18 digits.
            lock (aleatorio)
                return DateTime.Now.ToString("yyMMddHHmmssfff") + aleatorio.Next(0, 1000).ToString("000");
        }

        // Nombre válido para el repositorio remoto: solo letras, dígitos, guion y guion bajo.
        public static string ajustarId(string codigo)
        {
            // '  AB 12/x ' is trimmed to 'AB 12/x' and becomes 'AB_12_x', with each disallowed
            // character turned into one underscore.
            return Regex.Replace(codigo.Trim(), "[^A-Za-z0-9_-]", "_");
        }

        public static string archivoABase64(string ruta)
        {
            // Reads the whole file into memory before encoding it.
            return Convert.ToBase64String(File.ReadAllBytes(ruta));
        }

        // Abre un archivo, carpeta o dirección con el programa del escritorio. El shell de Mono no arranca el de Linux,
        // así que ahí se llama a xdg-open, como frmClientes abre sus direcciones, con la ruta en separadores "/" (MONO_IOMAP
        // traduce las "\" solo dentro de Mono).
        public static void abrirArchivo(string ruta)
        {
            // The path is wrapped in quotes so that any spaces stay inside a single argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + ruta.Replace('\\', '/') + "\"");
            else
                Process.Start(ruta);
        }

        // Lectura y escritura para todos los usuarios.
        public static void GrantAccess(string rutaArchivo)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                var seguridad = File.GetAccessControl(rutaArchivo);
                // WorldSid is the Everyone group, and the added allow rule gives it FullControl.
                seguridad.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                File.SetAccessControl(rutaArchivo, seguridad);
                return;
            }
            // Elsewhere, chmod a+rw is run and awaited, and its exit code is not read.
            using (Process chmod = Process.Start(new ProcessStartInfo("chmod", "a+rw \"" + rutaArchivo + "\"") { UseShellExecute = false }))
                chmod.WaitForExit();
        }

        public static void eliminarColumnaDatatable(DataTable tabla, params string[] columnas)
        {
            // Names that are not present are skipped, so listing a missing column does nothing.
            foreach (string columna in columnas)
                if (tabla.Columns.Contains(columna))
                    tabla.Columns.Remove(columna);
        }

        #endregion

        #region Excel

        // Los libros se guardan en la carpeta de documentos del usuario como nombreArchivo.xlsx.
        private static string rutaExportacion(string nombreArchivo)
        {
            string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(carpeta);
            // An existing file with the same name is replaced when guardar writes it.
            return Path.Combine(carpeta, nombreArchivo + ".xlsx");
        }

        private static void exportar(string nombreArchivo, Action<LibroExcel> hojas)
        {
            // The sheets are built fully in memory first, so if building throws, no file is
            // created or overwritten.
            var libro = new LibroExcel();
            hojas(libro);
            libro.guardar(rutaExportacion(nombreArchivo));
        }

        /// <summary>
        /// A single sheet with the header row at the very top and no title rows.
        /// </summary>
        public static void exportarTablaExcel(DataTable tabla, string nombreArchivo, string nombreHoja, string[] columnasNumericas = null)
        {
            exportar(nombreArchivo, l => l.agregarHoja(nombreHoja, tabla, null, columnasNumericas));
        }

        public static void exportarTablaExcelTituloBordes(DataTable tabla, string nombreArchivo, string nombreHoja, string titulo)
        {
            exportar(nombreArchivo, l => l.agregarHoja(nombreHoja, tabla, new[] { titulo }));
        }

        public static void exportarTablaExcelCFDI(DataTable tabla, string nombreArchivo, string nombreHoja, string subtitulo)
        {
            exportar(nombreArchivo, l => l.agregarHoja(nombreHoja, tabla, new[] { "REPORTE DE FACTURAS", subtitulo }));
        }

        public static void exportarTablaExcelCreditos(DataTable tabla, string nombreArchivo, string cliente)
        {
            exportar(nombreArchivo, l => l.agregarHoja("Creditos", tabla, new[] { "ESTADO DE CUENTA", cliente }));
        }

        public static void exportarTablaExcelFormatoSello(DataTable tabla, string nombreArchivo, string nombreHoja, Bitmap logoEmpresa, Bitmap logoSecundario,
            TipoReporteSelloFormato tipo, string[] columnasNumericas)
        {
            // The sheet gets the uppercased nombreHoja as its only title row, and
            // columnasNumericas are written as numbers.
            exportar(nombreArchivo, l => l.agregarHoja(nombreHoja, tabla, new[] { nombreHoja.ToUpper() }, columnasNumericas));
        }

        public static void exportarExcel(DataSet datos, string nombreArchivo, string titulo)
        {
            // One sheet per table, named after its TableName, each starting with the same title
            // row.
            exportar(nombreArchivo, l => { foreach (DataTable tabla in datos.Tables) l.agregarHoja(tabla.TableName, tabla, new[] { titulo }); });
        }

        public static void exportarExcelEntregas(DataSet datos, string nombreArchivo, string titulo)
        {
            // Produces the same output as exportarExcel.
            exportarExcel(datos, nombreArchivo, titulo);
        }

        public static void exportarExcelCalculador(DataTable calculador, string nombreArchivo, string nombreHoja, DataTable datosProveedor)
        {
            // Two sheets in this order: calculador under nombreHoja, then datosProveedor under
            // 'Compras proveedor'.
            exportar(nombreArchivo, l => { l.agregarHoja(nombreHoja, calculador); l.agregarHoja("Compras proveedor", datosProveedor); });
        }

        public static void exportarExcelKardex(DataTable tabla, string nombreArchivo, string subtitulo, string producto, Bitmap logoEmpresa, Bitmap logoSecundario)
        {
            // Two title rows: 'KARDEX ' followed by producto, then subtitulo.
            exportar(nombreArchivo, l => l.agregarHoja("Kardex", tabla, new[] { "KARDEX " + producto, subtitulo }));
        }

        public static void ObtenerFormatoConteo(DataTable tabla, string nombreArchivo, string nombreHoja)
        {
            exportar(nombreArchivo, l => l.agregarHoja(nombreHoja, tabla));
        }

        public static bool actualizarPrecioColonias(DataTable tabla, string nombreArchivo, string nombreHoja)
        {
            exportar(nombreArchivo, l => l.agregarHoja(nombreHoja, tabla));
            // Always returns true; a failure to write surfaces as an exception instead.
            return true;
        }

        public static bool actualizarPrecioProductos(DataTable tabla, string nombreArchivo, string nombreHoja)
        {
            exportar(nombreArchivo, l => l.agregarHoja(nombreHoja, tabla));
            return true;
        }

        #endregion

        #region Correo

        // Envía por SMTP (cuenta de configuracion) a los destinatarios separados por ';' o ','.
        public static void enviarCorreo(string asunto, ElementoMail elemento, string destinatarios, List<string> archivos, ConfiguracionCorreo configuracion,
            bool html, bool adjuntar, bool mostrarMensaje, string nombreReceptor, string cc = "")
        {
            // The phrase naming the document follows elemento: FacturaContpaqi, Consolidado, and
            // every other value treated as a payment receipt.
            string documento = elemento == ElementoMail.FacturaContpaqi ? "su factura"
                : elemento == ElementoMail.Consolidado ? "su factura consolidada" : "su comprobante de cobro";
            // Only the HTML body encodes nombreReceptor; the plain body inserts it as given.
            string cuerpo = html
                ? "<p>Estimado(a) " + WebUtility.HtmlEncode(nombreReceptor) + ":</p><p>Le enviamos " + documento + ".</p><p>Gracias por su preferencia.</p>"
                : "Estimado(a) " + nombreReceptor + ":\n\nLe enviamos " + documento + ".\n\nGracias por su preferencia.";
            // The exception filter catches only when mostrarMensaje is true; otherwise any send
            // error propagates to the caller.
            try
            {
                // Disposing the MailMessage also disposes its attachments, which releases the
                // attached files.
                using (var correo = new MailMessage { From = new MailAddress(configuracion.correo, configuracion.nombre), Subject = asunto, Body = cuerpo, IsBodyHtml = html })
                using (var smtp = new SmtpClient(configuracion.servidor, configuracion.puerto) { EnableSsl = configuracion.ssl })
                {
                    // Empty pieces left by doubled or trailing separators are dropped, and each
                    // address is trimmed before it is added.
                    foreach (string destinatario in destinatarios.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        correo.To.Add(destinatario.Trim());
                    foreach (string copia in (cc ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        correo.CC.Add(copia.Trim());
                    // archivos is read only when adjuntar is true.
                    if (adjuntar)
                        foreach (string archivo in archivos)
                            correo.Attachments.Add(new Attachment(archivo));
                    // Without a usuario, the client sends no credentials.
                    if (!string.IsNullOrEmpty(configuracion.usuario))
                        smtp.Credentials = new NetworkCredential(configuracion.usuario, configuracion.password);
                    smtp.Send(correo);
                }
                if (mostrarMensaje)
                    Mensajes.alert("El correo se envió correctamente a " + destinatarios + ".", asunto);
            }
            catch (Exception ex) when (mostrarMensaje)
            {
                Mensajes.alert("No se pudo enviar el correo: " + ex.Message, asunto);
            }
        }

        #endregion

        #region Importe con letra

        private static readonly string[] unidades = { "", "UN", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ",
            "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE", "VEINTE",
            "VEINTIUN", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
        /// <summary>
        /// Indices 0–2 stay empty because numbers below 30 come straight from unidades.
        /// </summary>
        private static readonly string[] decenas = { "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
        /// <summary>
        /// Index 1 is CIENTO, while exactly 100 is handled separately as CIEN.
        /// </summary>
        private static readonly string[] centenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS",
            "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };

        // 1250.5 → "MIL DOSCIENTOS CINCUENTA PESOS 50/100 M.N."
        public static string NumeroALetras(decimal numero)
        {
            long entero = (long)Math.Floor(numero);
            // Centavos are the fraction times 100, rounded, so 1250.5 gives entero 1250 and
            // centavos 50.
            int centavos = (int)Math.Round((numero - entero) * 100);
            string letras = entero == 0 ? "CERO" : aLetras(entero);
            // Only exactly one peso takes the singular: 1 gives 'UN PESO 00/100 M.N.'.
            return letras + (entero == 1 ? " PESO " : " PESOS ") + centavos.ToString("00") + "/100 M.N.";
        }

        private static string aLetras(long n)
        {
            if (n >= 1000000)
            {
                long millones = n / 1000000;
                // 2,000,001 gives DOS MILLONES followed by UN, while exactly 1,000,000 gives UN
                // MILLON with nothing after it once trimmed.
                string texto = millones == 1 ? "UN MILLON" : aLetras(millones) + " MILLONES";
                return (texto + " " + (n % 1000000 > 0 ? aLetras(n % 1000000) : "")).Trim();
            }
            if (n >= 1000)
            {
                long miles = n / 1000;
                // 21,000 gives VEINTIUN MIL, and 1,500 gives MIL QUINIENTOS.
                string texto = miles == 1 ? "MIL" : aLetras(miles) + " MIL";
                return (texto + " " + (n % 1000 > 0 ? aLetras(n % 1000) : "")).Trim();
            }
            if (n == 100)
                return "CIEN";
            // 150 gives centenas[1], CIENTO, plus aLetras(50), CINCUENTA.
            if (n > 100)
                return (centenas[n / 100] + " " + aLetras(n % 100)).Trim();
            if (n < 30)
                return unidades[n];
            // From 30 upward, 45 gives CUARENTA Y CINCO, and exact tens such as 40 give CUARENTA
            // alone.
            return decenas[n / 10] + (n % 10 > 0 ? " Y " + unidades[n % 10] : "");
        }

        #endregion

        #region Ventanas

        // Arrastre de ventanas sin borde: mensajes de Windows; en este equipo no hay a quién enviarlos.
        public static void ReleaseCapture()
        {
            // Off Windows these calls do nothing, so a borderless window cannot be dragged this
            // way.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                NativeMethods.ReleaseCapture();
        }

        public static void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                NativeMethods.SendMessage(hWnd, wMsg, wParam, lParam);
        }

        /// <summary>
        /// These declarations are reached only through the Windows checks above, so user32.dll is
        /// loaded only on Windows.
        /// </summary>
        private static class NativeMethods
        {
            [global::System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
            internal static extern void ReleaseCapture();

            [global::System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
            internal static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        }

        #endregion
    }
}
