/*
 * Draws and prints the branch documents (Ticket, UsoInterno, Devolucion, Vale, Requisicion,
 * Retiro, AdquisicionEmpleado, Consumo, DiaExtra, Remision quotations, Nomina and Despago) on a
 * configured printer. Each public entry point decides which copies to print, such as ORIGINAL plus
 * COPIA or a single REIMPRESION. A private *Termica method then sets the paper size and printer on
 * a System.Drawing PrintDocument, and its PrintPage handler draws the whole document from top to
 * bottom by advancing a running posY. Non-thermal tickets and returns are sent as plain text
 * through RawPrinterHelper instead. For long tickets, UsoInterno slips, requisitions and
 * quotations, when the IMPRIMIR_XPS parameter is active, the page is first written to a temporary
 * XPS file and then forwarded to the real queue by impresionXps. Header texts, logos and some
 * layouts come from UsuarioLoginCache.sucursalActual, so a branch must be loaded before any call.
 */
using CrystalDecisions.CrystalReports.Engine;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Printing;
using System.Text;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using Common.Cache;
using Common.Entities;
using Common.Manager;
using Common.Objetos;
using Common.Utils;

namespace Presentation.Informes
{
    /// <summary>
    /// Static helper with no fields. Each method reads the current branch, its configuration
    /// dictionary and the active parameters from UsuarioLoginCache at the moment it runs, so two
    /// calls made under different logged branches print different headers and logos even for the
    /// same document object.
    /// </summary>
    public static class ImpresionTicket
    {
        #region TICKET

            /// <summary>
            /// Entry point for sales tickets. On a thermal printer, numeroImpresion 1 prints an
            /// ORIGINAL copy and then a COPIA, and any other value prints one REIMPRESION. Each
            /// graphic copy may come back flagged as written to an XPS file, and only then is that
            /// file forwarded with impresionXps. A non-thermal printer gets a single plain-text
            /// ticket with no status label and no XPS handling.
            /// </summary>
            public static void impresionTicket(ConfiguracionImpresoras configuracionImpresoras, Ticket ticket)
            {
                if (configuracionImpresoras.esTermica)
                {
                    // Identifier is T_ followed by the consecutive and a yyyyMMddHHmmss timestamp;
                    // ticket 42 gives T_42_ followed by fourteen digits. It names the temporary
                    // files and becomes the job description in impresionXps, and the ORIGINAL and
                    // COPIA of one call share it because it is computed once.
                    string identificadorXps = "T_" + ticket.consecutivo.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    // Base path is the user temp folder plus the identifier. Each branch below
                    // appends its own suffix (_ORIGINAL.xps, _COPIA.xps or _REIMPRESION.xps), so
                    // the copies never overwrite one another's file.
                    string nombreXps = System.IO.Path.GetTempPath() + "\\" + identificadorXps;

                    // Only exactly 1 counts as the first print. A value of 0, 2 or more takes the
                    // reprint branch, and on the page a value above 1 also adds a -n suffix to the
                    // ticket number.
                    if (ticket.numeroImpresion == 1)
                    {
                        // The ORIGINAL copy is drawn, and if it was redirected to a file that file
                        // is forwarded right away, before the COPIA is generated. The two copies
                        // therefore reach the printer in order as separate jobs.
                        nombreXps += "_ORIGINAL.xps";
                        bool imprimirXps = impresionTicketTermica(configuracionImpresoras.nombreImpresora, ticket, "ORIGINAL", nombreXps);
                        if (imprimirXps)
                        {
                            impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                        }

                        // The path is rebuilt from the identifier instead of being appended to,
                        // because nombreXps already ends in _ORIGINAL.xps at this point.
                        nombreXps = System.IO.Path.GetTempPath() + "\\" + identificadorXps + "_COPIA.xps";
                        imprimirXps = impresionTicketTermica(configuracionImpresoras.nombreImpresora, ticket, "COPIA", nombreXps);
                        if (imprimirXps)
                        {
                            impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                        }
                    }
                    else
                    {
                        // A reprint produces one copy labelled REIMPRESION, with the same XPS
                        // redirect rule as the first print.
                        nombreXps += "_REIMPRESION.xps";
                        bool imprimirXps = impresionTicketTermica(configuracionImpresoras.nombreImpresora, ticket, "REIMPRESION", nombreXps);
                        if (imprimirXps)
                        {
                            impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                        }
                    }


                    
                }
                else
                {
                    // Plain-text path: a single call with no ORIGINAL/COPIA split, no status label
                    // and no paper-size logic.
                    impresionTicketRaw(configuracionImpresoras.nombreImpresora, ticket);
                }
            }

            /// <summary>
            /// Sends an XPS file that the XPS writer has already produced to the named printer
            /// through a WPF PrintDialog, without showing the dialog. The printer name may be a
            /// local queue or a \\server\queue path. When the queue is null or the file is missing,
            /// an alert is shown and the method returns without printing.
            /// </summary>
            private static void impresionXps(String nombreXps, String identificadorXps, String nombreImpresora)
            {
                System.Windows.Controls.PrintDialog pd = new System.Windows.Controls.PrintDialog();
              
                string nombreServidor = null;
                String nombreDestino = nombreImpresora;

                // A name containing \\ is treated as a network printer. Example: \\SRV\Caja splits
                // on the backslash, with empty parts dropped, into [SRV, Caja], which gives server
                // \\SRV and queue Caja. Only the first two segments are used.
                if (nombreImpresora.Contains(@"\\"))
                {
                    nombreServidor = @"\\" + nombreImpresora.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries)[0];
                    nombreDestino = nombreImpresora.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries)[1];
                }

                // With no server part the local print server is used, so a plain name such as Caja
                // is looked up among the local queues.
                PrintServer ps = String.IsNullOrEmpty(nombreServidor) ? new PrintServer() : new PrintServer(nombreServidor);
                pd.PrintQueue = ps.GetPrintQueue(nombreDestino);

                // A null queue stops the method with an alert, so no file check or print happens
                // for an unknown printer.
                if (pd.PrintQueue == null)
                {
                    Common.Cache.Mensajes.alert("Error al localizar la impresora de los tickets", "Alertas");
                    return;
                }


                // Fixed two-second pause before the existence check. It gives the XPS writer,
                // which was driven just before this call, time to finish creating the file at
                // nombreXps. Without it the check may run before the file appears.
                Thread.Sleep(2000);


                // When the file is not at the expected path, the alert shows the full path and
                // nothing is printed. The caller is not told which outcome occurred.
                if (System.IO.File.Exists(nombreXps))
                {
                    // The file is opened read-only, and its fixed document sequence is printed
                    // with the identifier as the job description, so the ORIGINAL and COPIA jobs
                    // carry the same description.
                    XpsDocument xpsDoc = new XpsDocument(nombreXps, FileAccess.Read);
                    pd.PrintDocument(xpsDoc.GetFixedDocumentSequence().DocumentPaginator, identificadorXps);
                }
                else
                {
                    Common.Cache.Mensajes.alert("No se encontró el archivo a imprimir:\n" + nombreXps, "Alertas");
                }

               
            }

            /// <summary>
            /// Builds the ticket as plain text with \n line ends and tab-separated columns, then
            /// hands the whole string to RawPrinterHelper.SendStringToPrinter in one call. There
            /// are no fonts, logo or centring here; alignment comes only from leading spaces and
            /// tabs, so text longer than the printer line wraps as the printer decides.
            /// </summary>
            private static void impresionTicketRaw(string nombreImpresora, Ticket ticket)
            {
                StringBuilder textoTicket = new StringBuilder();
                // Every line ends with a bare \n, and lineasEspacio is three of them, used only
                // for the trailing feed.
                string nuevoRegistro = "\n";
                string lineasEspacio = "\n\n\n";

                // The seven header lines come from the branch configuration keys impresionTicket1
                // to impresionTicket7, read with the dictionary indexer on every ticket, so all
                // seven keys must exist in the current branch configuration.
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket1"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket2"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket3"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket4"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket5"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket6"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket7"]).Append(nuevoRegistro);

                // The date uses day-month-year order. In .NET custom formats the / is replaced by
                // the culture's date separator, and the time uses the culture's short time
                // pattern.
                textoTicket.Append("       " + ticket.fechaCreacion.ToString("dd/MM/yyyy") + "     " + ticket.fechaCreacion.ToShortTimeString());
                textoTicket.Append(nuevoRegistro).Append("________________________________________").Append(nuevoRegistro);
                // The consecutive is zero-padded to six digits, and a reprint number is added when
                // above 1. Consecutivo 42 with numeroImpresion 3 prints 000042-3; with
                // numeroImpresion 1 it prints just 000042. Values above 999999 print in full.
                textoTicket.Append("           TICKET #: " + ticket.consecutivo.ToString("000000")).Append(ticket.numeroImpresion > 1 ? "-" + ticket.numeroImpresion.ToString() : "").Append(nuevoRegistro);

                foreach (ProductoTicket productoTicket in ticket.productosTicket)
                {
                    textoTicket.Append(productoTicket.codigoInterno).Append(nuevoRegistro);
                    textoTicket.Append(productoTicket.descripcion).Append(nuevoRegistro);
                    // Each product takes three lines: code, description, then quantity, unit price
                    // and amount separated by tabs. A quantity of exactly 0.5 or 0.6 prints as
                    // 1/2. Other quantities use default ToString, and prices use the N format of
                    // the current culture.
                    textoTicket.Append((productoTicket.cantidad == 0.5 || productoTicket.cantidad == 0.6 ? "1/2": productoTicket.cantidad.ToString()) + "\t"+ productoTicket.precio.ToString("N") + "\t" + productoTicket.importe.ToString("N")).Append(nuevoRegistro);
                }

                // The total is in N format and is followed by two line ends before the rule block.
                textoTicket.Append(nuevoRegistro).Append("           TOTAL: " + ticket.monto.ToString("N")).Append(nuevoRegistro).Append(nuevoRegistro);
                textoTicket.Append("________________________________________").Append(nuevoRegistro);
                textoTicket.Append("          LO ATENDIO:" + ticket.atiende).Append(nuevoRegistro);
                textoTicket.Append("________________________________________").Append(nuevoRegistro);
                // Three copies of lineasEspacio add nine blank lines after the closing text before
                // the string is sent.
                textoTicket.Append("     ¡GRACIAS POR SU PREFERENCIA!").Append(lineasEspacio).Append(lineasEspacio).Append(lineasEspacio);
                RawPrinterHelper.SendStringToPrinter(nombreImpresora, textoTicket.ToString());
            }

        #endregion

        #region USO INTERNO

            /// <summary>
            /// Plain-text form of an UsoInterno slip. It has the same seven configured header
            /// lines, the date and the six-digit consecutive, then each product's quantity line
            /// followed by its description. It sends no total, signatures or trailing blank lines.
            /// </summary>
            private static void impresionUsoInternoRaw(string nombreImpresora, UsoInterno usoInterno)
            {
                StringBuilder textoTicket = new StringBuilder();
                string nuevoRegistro = "\n";
                string lineasEspacio = "\n\n\n";

                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket1"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket2"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket3"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket4"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket5"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket6"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket7"]).Append(nuevoRegistro);

                textoTicket.Append("       " + usoInterno.fechaCreacion.ToString("dd/MM/yyyy") + "     " + usoInterno.fechaCreacion.ToShortTimeString());
                textoTicket.Append(nuevoRegistro).Append("________________________________________").Append(nuevoRegistro);
                textoTicket.Append("           TICKET #: " + usoInterno.consecutivo.ToString("000000")).Append(nuevoRegistro);

                foreach (ProductoUsoInterno produtoUsoInterno in usoInterno.productosUsoInterno)
                {
                    // Quantity comes before the description here, the reverse of the ticket
                    // layout, with the same 0.5/0.6 to 1/2 rule.
                    textoTicket.Append(produtoUsoInterno.cantidad == 0.5 || produtoUsoInterno.cantidad == 0.6 ? "1/2" : produtoUsoInterno.cantidad.ToString()).Append(nuevoRegistro);
                    textoTicket.Append(produtoUsoInterno.descripcion).Append(nuevoRegistro);
                }
                // The whole text goes out in one RawPrinterHelper call, so the printer receives
                // one job per slip.
                RawPrinterHelper.SendStringToPrinter(nombreImpresora, textoTicket.ToString());
            }


            /// <summary>
            /// Sets up and runs one PrintDocument for a single ticket copy. The paper is 280 wide,
            /// in hundredths of an inch (2.8 in), and as tall as the product count requires. It
            /// returns true only when the page was redirected to an XPS file, which the caller must
            /// then forward with impresionXps.
            /// </summary>
            private static bool impresionTicketTermica(string nombreImpresora, Ticket ticket, String estatus, string nombreXps)
            {
                bool imprimirXps = false;
                // The PrintDocument is disposed when the block ends, after Print has returned.
                using (PrintDocument pd = new PrintDocument())
                {
                    int anchoPapel = 280;
                    // Height is 410 plus 49 per product, except that a single product gets just
                    // 410. So 1 product gives 410, 3 give 557 and 10 give 900; an empty list gives
                    // 410 too. The handler never asks for another page, so anything drawn below
                    // this height is lost, while each product row on the page advances 50.
                    int altoPapel = ticket.productosTicket.Count() == 1 ? 410 : 410 + 49 * ticket.productosTicket.Count();
                    PaperSize paperSize = new PaperSize("Custom", anchoPapel, altoPapel);

                    // RawKind 0 marks the size as a custom kind, not one of the printer's
                    // predefined sizes.
                    paperSize.RawKind = 0x00;

                    // StandardPrintController sends pages to the printer without a status dialog.
                    PrintController printController = new StandardPrintController();
                    pd.PrintController = printController;  

                    // Paper size and zero margins are set both on the document defaults and on the
                    // printer defaults. PrinterName is set last, and it may be replaced just below
                    // by the XPS redirect.
                    pd.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
                    pd.DefaultPageSettings.PaperSize = paperSize;
                    pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    pd.PrinterSettings.PrinterName = nombreImpresora;

                    // Redirect rule: more than 17 products and the IMPRIMIR_XPS parameter active.
                    // The page then goes as a file to the XPS Document Writer printer at nombreXps
                    // instead of the ticket printer, and the flag makes the caller forward that
                    // file.
                    if (ticket.productosTicket.Count() > 17 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                    {
                        pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";  
                        pd.PrinterSettings.PrintToFile = true;  
                        pd.PrinterSettings.PrintFileName = nombreXps;
                        imprimirXps = true;
                    }

                    // The handler is attached after imprimirXps is final. The flag reaches the
                    // drawing so the left-aligned columns start at 13 instead of 5 for XPS output.
                    pd.PrintPage += (sender, args) => impresionPrintDocument(nombreImpresora, ticket, estatus, imprimirXps, args);
                    // Print raises PrintPage once. The handler never sets HasMorePages, so exactly
                    // one page is produced, whatever its length.
                    pd.Print();
                }
                return imprimirXps;
            }


          

            /// <summary>
            /// Same flow as impresionTicketTermica, for an UsoInterno copy, with its own height
            /// rule and the same XPS redirect above 17 products. The page width is always
            /// anchoPapelInterno (280); the variable anchoPapel serves only as the base height.
            /// </summary>
            private static bool impresionUsoInternoTermica(string nombreImpresora, UsoInterno usoInterno, String estatus, string nombreXps)
            {
                bool imprimirXps = false;
                using (PrintDocument pd = new PrintDocument())
                {
                    int anchoPapel = 330;
                    int alturaAdicional = 20;
                    // Branch 100020, or branch 100040 with a COMANDA slip, uses the detailed
                    // layout of impresionPrintDocumentUsoInterno (code, price and amount per
                    // product). It gets a 370 base, and 34 per product when there is more than
                    // one, instead of 330 and 20. This condition must stay identical to the one in
                    // the drawing loop, or the page height will not match the rows.
                    if (UsuarioLoginCache.sucursalActual.idSucursal == 100020 || (UsuarioLoginCache.sucursalActual.idSucursal == 100040 && usoInterno.tipo == Common.ValueObjects.TipoUsoInterno.COMANDA))
                    {
                        anchoPapel = 370;
                        if (usoInterno.productosUsoInterno.Count() > 1)
                        {
                            alturaAdicional = 34;
                        }
                    }

                    // The page width is fixed at 280 whatever the layout. altoPapelInterno is not
                    // part of the size used below.
                    int anchoPapelInterno = 280;
                    int altoPapelInterno = 380;


                    // Examples: the default layout with 4 products gives 330 + 20×4 = 410, and the
                    // detailed layout with 4 products gives 370 + 34×4 = 506. A single product
                    // gets only the base, 330 or 370. With no products the height is also the
                    // base.
                    int altoPapel = usoInterno.productosUsoInterno.Count() == 1 ? anchoPapel : anchoPapel + alturaAdicional * usoInterno.productosUsoInterno.Count();
                    PaperSize paperSize = new PaperSize("Custom", anchoPapelInterno, altoPapel);

                    paperSize.RawKind = 0x00;

                    PrintController printController = new StandardPrintController();
                    pd.PrintController = printController;

                    pd.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
                    pd.DefaultPageSettings.PaperSize = paperSize;
                    pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    pd.PrinterSettings.PrinterName = nombreImpresora;

                    // Same XPS threshold as tickets: more than 17 products with IMPRIMIR_XPS
                    // active.
                    if (usoInterno.productosUsoInterno.Count() > 17 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                    {
                        pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";
                        pd.PrinterSettings.PrintToFile = true;
                        pd.PrinterSettings.PrintFileName = nombreXps;
                        imprimirXps = true;
                    }

                    pd.PrintPage += (sender, args) => impresionPrintDocumentUsoInterno(nombreImpresora, usoInterno, estatus, imprimirXps, args);
                    pd.Print();
                }

                return imprimirXps;
            }

        #endregion

        #region DEVOLUCION

            /// <summary>
            /// Returns follow the same ORIGINAL/COPIA versus REIMPRESION split as tickets, but here
            /// the first print is numeroImpresion 0 rather than 1. Returns have no XPS redirect, so
            /// every thermal copy goes straight to the printer.
            /// </summary>
            public static void impresionDevolucion(ConfiguracionImpresoras configuracionImpresoras, Devolucion devolucion)
            {
                if (configuracionImpresoras.esTermica)
                {
                    // 0 means the return has not been printed yet; any other value gives a single
                    // reprint.
                    if (devolucion.numeroImpresion == 0)
                    {
                        impresionDevolucionTermica(configuracionImpresoras.nombreImpresora, devolucion, "ORIGINAL");
                        impresionDevolucionTermica(configuracionImpresoras.nombreImpresora, devolucion, "COPIA");
                    }
                    else
                    {
                        impresionDevolucionTermica(configuracionImpresoras.nombreImpresora, devolucion, "REIMPRESION");
                    }

                }
                else
                {
                    impresionDevolucionRaw(configuracionImpresoras.nombreImpresora, devolucion);
                }
            }

            /// <summary>
            /// Plain-text return, laid out line for line like the raw ticket, but headed DEVOLUCION
            /// # and with cantidadDevolver in the quantity column.
            /// </summary>
            private static void impresionDevolucionRaw(string nombreImpresora, Devolucion devolucion)
            {
                StringBuilder textoTicket = new StringBuilder();
                string nuevoRegistro = "\n";
                string lineasEspacio = "\n\n\n";

                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket1"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket2"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket3"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket4"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket5"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket6"]).Append(nuevoRegistro);
                textoTicket.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket7"]).Append(nuevoRegistro);

                textoTicket.Append("       " + devolucion.fechaCreacion.ToString("dd/MM/yyyy") + "     " + devolucion.fechaCreacion.ToShortTimeString());
                textoTicket.Append(nuevoRegistro).Append("________________________________________").Append(nuevoRegistro);
                // The consecutive is padded to six digits, and no reprint suffix is added, unlike
                // the ticket.
                textoTicket.Append("       DEVOLUCION #: " + devolucion.consecutivo.ToString("000000")).Append(nuevoRegistro);

                foreach (ProductoDevolucion productoDevolucion in devolucion.productosDevolucion)
                {
                    textoTicket.Append(productoDevolucion.codigoInterno).Append(nuevoRegistro);
                    textoTicket.Append(productoDevolucion.descripcion).Append(nuevoRegistro);
                    // The quantity column shows the amount being returned, with the 1/2 rule for
                    // 0.5 and 0.6.
                    textoTicket.Append((productoDevolucion.cantidadDevolver == 0.5 || productoDevolucion.cantidadDevolver == 0.6 ? "1/2" : productoDevolucion.cantidadDevolver.ToString()) + "\t" + productoDevolucion.precio.ToString("N") + "\t" + productoDevolucion.importe.ToString("N")).Append(nuevoRegistro);
                }

                textoTicket.Append(nuevoRegistro).Append("           TOTAL: " + devolucion.monto.ToString("N")).Append(nuevoRegistro).Append(nuevoRegistro);
                textoTicket.Append("________________________________________").Append(nuevoRegistro);
                textoTicket.Append("          LO ATENDIO:" + devolucion.atiende).Append(nuevoRegistro);
                textoTicket.Append("________________________________________").Append(nuevoRegistro);
                textoTicket.Append("     ¡GRACIAS POR SU PREFERENCIA!").Append(lineasEspacio).Append(lineasEspacio).Append(lineasEspacio);
                RawPrinterHelper.SendStringToPrinter(nombreImpresora, textoTicket.ToString());
            }



            /// <summary>
            /// Prints one return copy. Height is 350 plus 65 for a single product or 60 per product
            /// otherwise: 1 product gives 415, 3 give 530 and none gives 350. The size is set only
            /// on the document defaults, margins are zeroed one side at a time, and the printer
            /// name is assigned just before Print.
            /// </summary>
            private static void impresionDevolucionTermica(string nombreImpresora, Devolucion devolucion, String estatus)
            {
                PrintDocument pd = new PrintDocument();
                int anchoPapel = 280;
                int altoPapel = 350;
                // The single-product case gets 65, and more products get 60 each, so 2 products
                // give 120 rather than 130.
                int alturaAdicional = devolucion.productosDevolucion.Count() == 1 ? 65 : 60 * devolucion.productosDevolucion.Count();
                // The custom paper size is created with an empty name.
                PaperSize paperSize = new PaperSize("", anchoPapel, altoPapel + alturaAdicional);

                pd.PrintPage += (sender, args) => impresionPrintDocumentDevolucion(nombreImpresora, devolucion, estatus, args);
                pd.PrintController = new StandardPrintController();
                pd.DefaultPageSettings.Margins.Left = 0;
                pd.DefaultPageSettings.Margins.Right = 0;
                pd.DefaultPageSettings.Margins.Top = 0;
                pd.DefaultPageSettings.Margins.Bottom = 0;
                pd.DefaultPageSettings.PaperSize = paperSize;
                pd.PrinterSettings.PrinterName = nombreImpresora;
                pd.Print();
            }

        #endregion

        #region VALE

            /// <summary>
            /// vieneDeBoton false prints two copies labelled SUCURSAL and CLIENTE, in that order,
            /// and true prints one copy labelled REIMPRESION. There is no thermal or raw choice:
            /// every Vale is drawn through PrintDocument on
            /// configuracionImpresoras.nombreImpresora.
            /// </summary>
            public static void impresionVale(ConfiguracionImpresoras configuracionImpresoras, Vale vale, bool vieneDeBoton)
            {
                if (!vieneDeBoton)
                {
                    impresionVale(configuracionImpresoras.nombreImpresora, vale, "SUCURSAL");
                    impresionVale(configuracionImpresoras.nombreImpresora, vale, "CLIENTE");
                }
                else
                {
                    impresionVale(configuracionImpresoras.nombreImpresora, vale, "REIMPRESION");
                }

            }

            /// <summary>
            /// Prints a single Vale copy. The page height is a fixed 30000 (300 inches), so the
            /// wrapped amount text and concept never reach the page bottom whatever their length.
            /// </summary>
            private static void impresionVale(string nombreImpresora, Vale vale, String estatus)
            {
                PrintDocument pd = new PrintDocument();
                int anchoPapel = 280;
                int altoPapel = 350;
                int alturaAdicional = 65;
                // The width is 280 like the other thermal pages, and the height does not depend on
                // the Vale content.
                PaperSize paperSize = new PaperSize("Custom", anchoPapel, 30000);

                pd.DefaultPageSettings.Margins.Left = 0;
                pd.DefaultPageSettings.Margins.Right = 0;
                pd.DefaultPageSettings.Margins.Top = 0;
                pd.DefaultPageSettings.Margins.Bottom = 0;
                pd.DefaultPageSettings.PaperSize = paperSize;
                pd.PrinterSettings.PrinterName = nombreImpresora;
                pd.PrintPage += (sender, args) => impresionPrintDocumentVale(nombreImpresora, vale, estatus, args);
                pd.Print();
            }

        #endregion


        /// <summary>
        /// Draws one graphic ticket copy. Centred lines start at x = (280 − measured width) / 2, so
        /// text 120 wide starts at 80, and text wider than 280 gets a negative x and is cut on both
        /// sides. Rows advance 15 with small adjustments, and posY is the only layout state.
        /// </summary>
        private static void impresionPrintDocument(string nombreImpresora, Ticket ticket, String estatus, bool imprimirXps, PrintPageEventArgs e)
        {
            // posY starts at 75 because the logo covers y 7 to 52 and the configured title is
            // drawn at a fixed y of 60 before posY is used.
            int posY = 75;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormal = 7;
            float sizeRFC = 6;
            float sizeDatosSucursales = 11;
            float sizeUrls = 7;
            // XPS output starts the left-aligned columns at 13 instead of 5.
            int desfase = imprimirXps ? 13 : 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string textoTicket = estatus;
            // The branch id is turned into a string once, and the logo and online-order checks
            // below compare that string.
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();
            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);

            Font fontRFC = new Font("Verdana", sizeRFC, System.Drawing.FontStyle.Regular);
            Font fontDatosSucursales = new Font("Verdana", sizeDatosSucursales, System.Drawing.FontStyle.Regular);

            Font fontEnlaces = new Font("Verdana", sizeUrls, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            //Logo

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                // Three branch ids get this logo, eight others get the second logo resource, and
                // any other id gets no logo. The text layout stays the same in every case, so the
                // space above y 60 is simply blank when there is no logo.
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            //Textos
            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTitulo"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            // The configured title line is centred at the fixed y 60, between the logo and the
            // address block.
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, 60);

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionRfc"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // Branch 100080 draws its street line in the 6-point font, the only branch-specific
            // text size on the ticket; every other branch uses 7-point.
            if (sucursal == "100080")
            {
                textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
                size = g.MeasureString(textoImprimir.ToString(), fontRFC);
                g.DrawString(textoImprimir, fontRFC, solidBrush, (ancho - size.Width) / 2, posY);
                posY += aumentoPosY;
            }
            else
            {
                textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
                size = g.MeasureString(textoImprimir.ToString(), fontNormal);
                g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
                posY += aumentoPosY;
            }



            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionColoniaCp"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionMunicipio"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTelefonos"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = ticket.fechaCreacion.ToString("dd/MM/yyyy") + "          " + ticket.fechaCreacion.ToShortTimeString();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // The status text (ORIGINAL, COPIA or REIMPRESION) is drawn in 11-point, followed by a
            // shorter step of 8 so the rule sits close beneath it.
            textoImprimir = textoTicket;
            size = g.MeasureString(textoImprimir.ToString(), fontDatosSucursales);
            g.DrawString(textoImprimir, fontDatosSucursales, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // Same number format as the plain-text ticket: 000042, or 000042-3 on a third print.
            textoImprimir = "TICKET #: " + ticket.consecutivo.ToString("000000") + (ticket.numeroImpresion > 1 ? "-" + ticket.numeroImpresion.ToString() : "");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // Lineas
            foreach (ProductoTicket productoTicket in ticket.productosTicket)
            {
                // Each product uses three rows: code, description, then quantity at x 5, unit
                // price at x 45 and amount at x 140 (8 more for XPS). Rows advance 15, 15 and 20,
                // so each product takes 50 units; the page height rule in impresionTicketTermica
                // adds 49 per product.
                g.DrawString(productoTicket.codigoInterno, fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
                g.DrawString(productoTicket.descripcion, fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;

                // Quantities 0.5 and 0.6 both print as 1/2; any other value prints with the
                // culture's default number formatting.
                textoImprimir = productoTicket.cantidad == 0.5 || productoTicket.cantidad == 0.6 ? "1/2" : productoTicket.cantidad.ToString();
                g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
                textoImprimir = ("P.U. $" + productoTicket.precio.ToString("N"));
                g.DrawString(textoImprimir, fontNormal, solidBrush, 40 + desfase, posY);
                textoImprimir = ("$" + productoTicket.importe.ToString("N"));
                g.DrawString(textoImprimir, fontNormal, solidBrush, 135 + desfase, posY);

                // The extra 5 separates consecutive products.
                posY = posY + aumentoPosY + 5;

            }


            // Total
            textoImprimir = "TOTAL: $" + ticket.monto.ToString("N");
            // The total is centred in 11-point with a $ prefix and the N format.
            size = g.MeasureString(textoImprimir.ToString(), fontDatosSucursales);
            g.DrawString(textoImprimir, fontDatosSucursales, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "LO ATENDIÓ: " + ticket.atiende.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 9;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            // Agradecimiento

            textoImprimir = "GRACIAS POR SU PREFERENCIA!";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // The id is compared with "1", a value not in the logo lists above. For that id an
            // extra PEDIDOS EN LINEA line comes before the configured URL.
            if (sucursal == "1")
            {
                textoImprimir = "PEDIDOS EN LINEA";
                size = g.MeasureString(textoImprimir.ToString(), fontNormal);
                g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
                posY += aumentoPosY;
            }

            // The URL line is drawn only when the configured value is not blank after trimming, so
            // an empty setting leaves no gap. The lines after it are drawn regardless of their
            // values.
            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionUrlPedidoEnLinea"];
            if (textoImprimir.Trim().Length > 0)
            {
                size = g.MeasureString(textoImprimir.ToString(), fontNormal);
                g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
                posY += aumentoPosY;
            }

            textoImprimir = "VISITENOS EN FACEBOOK";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionFacebook"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionSucursal"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            g.Dispose();
        }

        /// <summary>
        /// Draws an UsoInterno copy without the configured address header: title block, requester,
        /// area, authoriser, wrapped reason, folio, date, product rows, total, deliverer and a
        /// signature line. The status argument is passed in but not drawn on the page.
        /// </summary>
        private static void impresionPrintDocumentUsoInterno(string nombreImpresora, UsoInterno usoInterno, String estatus, bool imprimirXps, PrintPageEventArgs e)
        {
            // Rows start at 45, right below the logo area, because no address block precedes them.
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormalAdicional = 7;
            float mediano = 11;
            int desfase = imprimirXps ? 13 : 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            // The title is fixed and does not vary with the slip type or the status.
            string textoTitulo = "MERCANCIA USO INTERNO";
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }
            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormalAdicional, System.Drawing.FontStyle.Regular);
            Font fontUrls = new Font("Verdana", mediano, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 4;

            textoImprimir = textoTitulo;
            size = g.MeasureString(textoImprimir.ToString(), fontUrls);
            g.DrawString(textoImprimir, fontUrls, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // Requester, area and authoriser are left-aligned and upper-cased; area prints the
            // description of the linked area.
            textoImprimir = "SOLICITA : " + usoInterno.solicita.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            textoImprimir = "AREA : " + usoInterno.area.descripcion.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            textoImprimir = "AUTORIZA: " + usoInterno.autoriza.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            // The reason is cut into 45-character pieces, counted from the trimmed length. A
            // 100-character text gives rows 0–44 and 45–89, then a final row with the remaining
            // 10. A 30-character text is drawn whole. With exactly 90 characters, the final call
            // draws an empty string but still advances posY.
            textoImprimir = "MOTIVO   : " + usoInterno.comentarios.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);

            int tamanioMotivo = textoImprimir.Trim().Length;
            int numeroLineasMotivo = tamanioMotivo / 45;
            int contador = 0;

            if (numeroLineasMotivo < 1)
            {
                // A text under 45 characters is drawn whole from position 0 on one row.
                g.DrawString(textoImprimir.Substring(contador, textoImprimir.Length), fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
            }
            else
            {
                int espacioRestante = (tamanioMotivo / 45);
                for (int i = 0; i < numeroLineasMotivo; i++)
                {
                    // Each full row takes exactly 45 characters, split wherever that falls, even
                    // inside a word.
                    g.DrawString(textoImprimir.Substring(contador, 45), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                    contador = contador + 45;
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioMotivo - contador), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                }

            }

            // The folio is padded to five digits, so 42 prints as 00042, one digit fewer than the
            // ticket consecutive.
            textoImprimir = "FOLIO #: " + usoInterno.consecutivo.ToString("00000");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;


            // Date and time include seconds in day-month-year order, with culture separators.
            textoImprimir = usoInterno.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 5;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            foreach (ProductoUsoInterno productoUsoInterno in usoInterno.productosUsoInterno)
            {
                // Same condition as the height rule in impresionUsoInternoTermica. Detailed rows
                // show the code with the description, then quantity, unit price and amount,
                // advancing 35. Other slips show quantity and description on a single row,
                // advancing 20.
                if (UsuarioLoginCache.sucursalActual.idSucursal == 100020 || (UsuarioLoginCache.sucursalActual.idSucursal == 100040 && usoInterno.tipo == Common.ValueObjects.TipoUsoInterno.COMANDA))
                {
                    g.DrawString(productoUsoInterno.codigoInterno, fontNormal, solidBrush, 0 + desfase, posY);
                    g.DrawString(" - " +  productoUsoInterno.descripcion, fontNormal, solidBrush, 40 + desfase, posY);
                    posY += aumentoPosY;

                    // Quantity uses the N format here, so 0.5 prints with two decimals rather than
                    // as 1/2.
                    g.DrawString(productoUsoInterno.cantidad.ToString("N"), fontNormal, solidBrush, 0 + desfase, posY);
                    g.DrawString("P.U. $" + productoUsoInterno.precio.ToString("N"), fontNormal, solidBrush, 60 + desfase, posY);
                   
                    textoImprimir = "$" + productoUsoInterno.importe.ToString("N");
                    g.DrawString(textoImprimir, fontNormal, solidBrush, 140 + desfase, posY);

                    posY = posY + aumentoPosY + 5;
                }
                else
                {
                    g.DrawString(productoUsoInterno.cantidad.ToString("N"), fontNormal, solidBrush, 0 + desfase, posY);
                    g.DrawString(" - " + productoUsoInterno.descripcion, fontNormal, solidBrush, 35 + desfase, posY);

                    posY = posY + aumentoPosY + 5;
                }
              
            }

            // For USO_INTERNO slips, impresionUsoInterno has already set the total and every price
            // and amount to zero before this runs, so this line shows zero.
            textoImprimir = "TOTAL: $" + usoInterno.total.ToString("N");
            size = g.MeasureString(textoImprimir.ToString(), fontUrls);
            g.DrawString(textoImprimir, fontUrls, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "ENTREGÓ: " + usoInterno.entrega.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 9;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = " \n\n\n\n\n\n ";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "FIRMA DE RECIBIDO";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;
        }

        /// <summary>
        /// Draws one return copy with the same header block as the ticket: logo, configured title,
        /// RFC, address, phones, date and status. Then come the return identifier, the returned
        /// document and its date, product rows, total, attendant and the closing lines. The left
        /// offset is always 5 because returns have no XPS path.
        /// </summary>
        private static void impresionPrintDocumentDevolucion(string nombreImpresora, Devolucion devolucion, String estatus, PrintPageEventArgs e)
        {
            int posY = 75;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormal = 7;
            float sizeMediano = 11;
            float sizePequeño = 9;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string textoTicket = estatus;
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            Font fontMediano = new Font("Verdana", sizeMediano, System.Drawing.FontStyle.Regular);
            Font fontPequeño = new Font("Verdana", sizePequeño, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTitulo"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, 60);

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionRfc"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionColoniaCp"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionMunicipio"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTelefonos"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = devolucion.fechaCreacion.ToString("dd/MM/yyyy") + "          " + devolucion.fechaCreacion.ToShortTimeString();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY;

            textoImprimir = textoTicket;
            size = g.MeasureString(textoImprimir.ToString(), fontMediano);
            g.DrawString(textoImprimir, fontMediano, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // The return identifier joins the return's branch abbreviation, its consecutive and
            // its folio, both numbers padded to three digits. Abbreviation AB, consecutive 7 and
            // folio 12 give DEVOLUCION: AB-007-012; values above 999 print in full.
            textoImprimir = "DEVOLUCION: " + devolucion.sucursal.abreviatura + "-" + devolucion.consecutivo.ToString("000") + "-" + devolucion.folio.ToString("000");
            size = g.MeasureString(textoImprimir.ToString(), fontPequeño);
            g.DrawString(textoImprimir, fontPequeño, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 5;

            // elemento and consecutivoElemento identify the original document being returned, and
            // both print unpadded.
            textoImprimir = "DOCUMENTO A DEVOLVER: " + devolucion.elemento.ToString() + " " + devolucion.consecutivoElemento.ToString();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // ToShortDateString uses the culture's short date pattern, unlike the day-month-year
            // date in the header.
            textoImprimir = "FECHA DOCUMENTO: " + devolucion.fechaElemento.ToShortDateString();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            foreach (ProductoDevolucion productoDevolucion in devolucion.productosDevolucion)
            {
                g.DrawString(productoDevolucion.codigoInterno, fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
                g.DrawString(productoDevolucion.descripcion, fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
                // The quantity column shows cantidadDevolver with the 1/2 rule. Price and amount
                // sit at x 50 and 150, five units further right than on the ticket.
                textoImprimir = productoDevolucion.cantidadDevolver == 0.5 || productoDevolucion.cantidadDevolver == 0.6  ? "1/2" : productoDevolucion.cantidadDevolver.ToString();
                g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
                textoImprimir = ("P.U. $" + productoDevolucion.precio.ToString("N"));
                g.DrawString(textoImprimir, fontNormal, solidBrush, 45 + desfase, posY);
                textoImprimir = ("$" + productoDevolucion.importe.ToString("N"));
                g.DrawString(textoImprimir, fontNormal, solidBrush, 145 + desfase, posY);

                posY = posY + aumentoPosY + 5;

            }

            textoImprimir = "TOTAL: $" + devolucion.monto.ToString("N");
            size = g.MeasureString(textoImprimir.ToString(), fontMediano);
            g.DrawString(textoImprimir, fontMediano, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "LO ATENDIÓ: " + devolucion.atiende.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 9;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "GRACIAS POR SU PREFERENCIA!";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            if (sucursal == "1")
            {
                textoImprimir = "PEDIDOS EN LINEA";
                size = g.MeasureString(textoImprimir.ToString(), fontNormal);
                g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
                posY += aumentoPosY;
            }

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionUrlPedidoEnLinea"];
            if (textoImprimir.Trim().Length > 0)
            {
                size = g.MeasureString(textoImprimir.ToString(), fontNormal);
                g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
                posY += aumentoPosY;
            }

            textoImprimir = "VISITENOS EN FACEBOOK";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionFacebook"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionSucursal"];
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;
        }

        /// <summary>
        /// Entry point for UsoInterno slips, which are always graphic. For type USO_INTERNO, each
        /// price and amount and the total are zeroed before printing; other types such as COMANDA
        /// keep their values. vieneDeBoton false prints ORIGINAL and COPIA, and true prints
        /// REIMPRESION, each possibly through an XPS file.
        /// </summary>
        public static void impresionUsoInterno(ConfiguracionImpresoras configuracionImpresoras, UsoInterno usoInternoParam, bool vieneDeBoton)
        {
            UsoInterno usoInterno = usoInternoParam;
            // The zeroing runs before any copy is drawn, so ORIGINAL, COPIA and REIMPRESION all
            // show zero amounts for USO_INTERNO.
            if (usoInternoParam.tipo == Common.ValueObjects.TipoUsoInterno.USO_INTERNO)
            {
                usoInterno.productosUsoInterno.ToList().ForEach(x => {
                    x.precio = 0;
                    x.importe = 0;
                });
                usoInterno.total = 0;
            }

            // The U_ prefix is followed by the consecutive and a timestamp. The quotation files
            // use the same U_ prefix, so a slip and a quotation with the same number in the same
            // second would get the same base name.
            string identificadorXps = "U_" + usoInterno.consecutivo.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string nombreXps = System.IO.Path.GetTempPath() + "\\" + identificadorXps;
            // vieneDeBoton plays the role that numeroImpresion plays for tickets: false means
            // first print with two copies, true means a single reprint.
            if (!vieneDeBoton)
            {
                nombreXps += "_ORIGINAL.xps";
                bool imprimirXps = impresionUsoInternoTermica(configuracionImpresoras.nombreImpresora, usoInterno, "ORIGINAL", nombreXps);
                if (imprimirXps)
                {
                    impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                }

                nombreXps = System.IO.Path.GetTempPath() + "\\" + identificadorXps + "_COPIA.xps";
                imprimirXps = impresionUsoInternoTermica(configuracionImpresoras.nombreImpresora, usoInterno, "COPIA", nombreXps);
                if (imprimirXps)
                {
                    impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                }

            }
            else
            {
                nombreXps += "_REIMPRESION.xps";
                bool imprimirXps = impresionUsoInternoTermica(configuracionImpresoras.nombreImpresora, usoInterno, "REIMPRESION", nombreXps);
                if (imprimirXps)
                {
                    impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                }
            }

        }


        /// <summary>
        /// Prints one Requisicion copy labelled with textoEstatus, which also becomes part of the
        /// XPS file name. reimpresion only changes the number suffix drawn on the page. Unlike the
        /// other entry points, the caller chooses the label and how many copies to request.
        /// </summary>
        public static void impresionRequisicion(ConfiguracionImpresoras configuracionImpresoras, Requisicion requisicion, String textoEstatus, bool reimpresion)
        {
            string identificadorXps = "R_" + requisicion.consecutivo.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            // The status text is part of the file name, so two calls in the same second with the
            // same status would reuse the same path.
            string nombreXps = System.IO.Path.GetTempPath() + "\\" + identificadorXps + "_" + textoEstatus + ".xps";
            bool imprimirXps = impresionRequisicionTermica(configuracionImpresoras.nombreImpresora, requisicion, textoEstatus, reimpresion, nombreXps);
            if (imprimirXps)
            {
                impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
            }
        }

        /// <summary>
        /// Height is 250 plus 231 for up to 7 products, or 33 per product above that: 7 products
        /// give 481, 8 give 514 and 20 give 910. Because 231 equals 7 × 33, a short list gets the
        /// page of a 7-product list, matching the padding the drawing adds for short lists.
        /// </summary>
        private static bool impresionRequisicionTermica(string nombreImpresora, Requisicion requisicion, String textoEstatus, bool reimpresion, string nombreXps)
        {
            bool imprimirXps = false;
            using (PrintDocument pd = new PrintDocument())
            {
                int anchoPapel = 280;
                int altoPapel = 250;
                int alturaAdicional = 231;
                // The initial 231 is replaced by this expression, which gives the same 231
                // whenever there are 7 products or fewer.
                alturaAdicional = requisicion.productosRequisicion.Count() > 7 ? 33 * requisicion.productosRequisicion.Count() : 231;

                PaperSize paperSize = new PaperSize("Custom", anchoPapel, altoPapel+ alturaAdicional);
                pd.DefaultPageSettings.Margins.Left = 0;
                pd.DefaultPageSettings.Margins.Right = 0;
                pd.DefaultPageSettings.Margins.Top = 0;
                pd.DefaultPageSettings.Margins.Bottom = 0;
                pd.DefaultPageSettings.PaperSize = paperSize;
                pd.PrinterSettings.PrinterName = nombreImpresora;


                // The XPS threshold for requisitions is more than 30 products, higher than the 17
                // used for tickets and UsoInterno slips.
                if (requisicion.productosRequisicion.Count() > 30 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                {
                    pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";
                    pd.PrinterSettings.PrintToFile = true;
                    pd.PrinterSettings.PrintFileName = nombreXps;
                    imprimirXps = true;
                }

                // Both flags reach the handler: reimpresion adds the number suffix, and
                // imprimirXps moves the left column from 5 to 13.
                pd.PrintPage += (sender, args) => impresionPrintDocumentRequisicion(nombreImpresora, requisicion, textoEstatus, reimpresion, imprimirXps, args);
                pd.Print();
            }
            return imprimirXps;
        }


        /// <summary>
        /// Draws one requisition copy: title block, requester, wrapped comments, the origin line,
        /// product rows in a larger font, padding up to 7 products, folio, date, status and a
        /// trailing mark. There is no configured address header and no prices.
        /// </summary>
        private static void impresionPrintDocumentRequisicion(string nombreImpresora, Requisicion requisicion, String textoEstatus, bool reimpresion, bool imprimirXps, PrintPageEventArgs e)
        {
            // Rows start at 45, right below the logo area.
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeNormal = 7;
            float sizeTitulo = 12;
            float normalNuevo = 6;
            float mediano = 11;
            int desfase = imprimirXps ? 13 : 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string textoTitulo = "REQUISICIÓN DE MERCANCIA";
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();
            float tamanoLetraComentario = 6;

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            // This 2-point font is used only for the trailing mark at the end of the page.
            Font fontNormalCodigo = new Font("Verdana", 2, System.Drawing.FontStyle.Regular);

            Font fontNormalNuevo ;
            // This 9-point font (6 + 3) is used for each product's code-and-quantity row.
            Font fontNormalNuevoComentario = new Font("Verdana", normalNuevo + 3, System.Drawing.FontStyle.Regular);


            Font fontMediano = new Font("Verdana", mediano, System.Drawing.FontStyle.Regular);
            Font fontMedianoNormal = new Font("Verdana", normalNuevo, System.Drawing.FontStyle.Regular);

            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 4;

            textoImprimir = textoTitulo;
            size = g.MeasureString(textoImprimir.ToString(), fontMediano);
            g.DrawString(textoImprimir, fontMediano, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "SOLICITA        : " + requisicion.solicita.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            // Comments wrap at 45 characters with the same rule as the UsoInterno reason: full
            // pieces first, then the remainder, counted on the trimmed length.
            textoImprimir = "COMENTARIOS: " + requisicion.comentarios.ToUpper();
            int tamanioMotivo = textoImprimir.Trim().Length;
            int numeroLineasMotivo = tamanioMotivo / 45;
            int contador = 0;

            if (numeroLineasMotivo < 1)
            {
                g.DrawString(textoImprimir.Substring(contador, textoImprimir.Length), fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
            }
            else
            {
                int espacioRestante = (tamanioMotivo / 45);
                for (int i = 0; i < numeroLineasMotivo; i++)
                {
                    g.DrawString(textoImprimir.Substring(contador, 45), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                    contador = contador + 45;
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioMotivo - contador), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                }

            }

            // The origin line shows the origen enum name and consecutivoOrigen padded to six
            // digits, plus numeroImpresion + 1 on reprints. A reprint with numeroImpresion 1 and
            // consecutivoOrigen 315 ends in 000315-2, and a first print has no suffix.
            textoImprimir = requisicion.origen.ToString() + ": " + requisicion.consecutivoOrigen.ToString("000000") + (reimpresion ? "-" + (requisicion.numeroImpresion + 1).ToString() : "");
            size = g.MeasureString(textoImprimir.ToString(), fontMediano);
            g.DrawString(textoImprimir, fontMediano, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 5;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            foreach (ProductoRequisicion productoRequisicion in requisicion.productosRequisicion)
            {
                // The code is at x 5 and the requested quantity, in N format after a dash, at x
                // 55. Both use the 9-point font.
                g.DrawString(productoRequisicion.codigoInterno, fontNormalNuevoComentario, solidBrush, 0 + desfase, posY);
                g.DrawString(" - " + productoRequisicion.cantidadRequisicion.ToString("N"), fontNormalNuevoComentario, solidBrush, 50 + desfase, posY);
                posY += aumentoPosY;

                // The description font depends on its length: under 35 characters it is 8-point,
                // 35 to 44 it is 7-point, 45 or more it is 6-point. A new Font is created for
                // every product.
                if(productoRequisicion.descripcion.Length < 45)
                {
                    tamanoLetraComentario = 6;
                    if (productoRequisicion.descripcion.Length >= 35 && productoRequisicion.descripcion.Length < 45)
                    {
                        tamanoLetraComentario = 7;
                    }else 
                    {
                        tamanoLetraComentario = 8;
                    }
                    fontNormalNuevo = new Font("Verdana", tamanoLetraComentario , System.Drawing.FontStyle.Regular);
                } else
                {
                    tamanoLetraComentario = 6;
                    fontNormalNuevo = new Font("Verdana", tamanoLetraComentario, System.Drawing.FontStyle.Regular);
                }

                g.DrawString(productoRequisicion.descripcion, fontNormalNuevo, solidBrush, 0 + desfase, posY);
                posY = posY + aumentoPosY + 3;
            }

            //Agregar espacios si la requisicion tiene menos de 8 productos
            if(requisicion.productosRequisicion.Count() <= 7)
            {
                // Short lists are padded to the height of 7 products. Each missing product adds
                // 34, so 3 products add 34 × 4 = 136, while each drawn product advances 33 (15 +
                // 18). The folio and status therefore land near the place they take on a 7-product
                // slip.
                posY = posY + ((aumentoPosY + aumentoPosY + 4) * ( 7 - requisicion.productosRequisicion.Count()));
            }

        

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY;

           
            // The folio is the requisition's own consecutive in five digits, separate from the
            // origin number drawn above.
            textoImprimir = "FOLIO: " + requisicion.consecutivo.ToString("00000");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;


            // Date and time include seconds, in day-month-year order with culture separators.
            textoImprimir = requisicion.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 9;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY;

            textoImprimir =  " \n\n ";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY -10;

            textoImprimir = textoEstatus;
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            // The trailing string is measured in the 7-point font but drawn in the 2-point one.
            // Its six line breaks place the final dot well below the status line.
            textoImprimir = "\n\n\n\n\n\n .";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormalCodigo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;




        }

        #region VALE

        /// <summary>
        /// Draws one Vale copy: title, date and folio on the right half, amount, the text
        /// Utils.NumeroALetras returns for that amount, concept, origin box, authoriser, status and
        /// a notice. Labels are followed by underscore rules drawn 3 units lower, so each value row
        /// looks like a filled-in form line.
        /// </summary>
        private static void impresionPrintDocumentVale(string nombreImpresora, Vale vale, String estatus, PrintPageEventArgs e)
        {
            // tamanoMaximo is the wrap width, in characters, for both the amount text and the
            // concept.
            int tamanoMaximo = 38;
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeTituloFirma = 8;
            float sizeNormal = 11;
            float sizePequeño = 5;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string espacioFirma = "";
            string textoTicket = "VALE";
            // Here the id stays an integer and is compared numerically, but the same two groups of
            // ids pick the two logos.
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal;

            if (sucursal == 100010 || sucursal == 100020 || sucursal == 100040)
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == 100030 || sucursal == 100050 || sucursal == 100060 || sucursal == 100070 || sucursal == 100080 || sucursal == 100090 || sucursal == 101010 || sucursal == 101020)
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontTituloFirma = new Font("Verdana", sizeTituloFirma, System.Drawing.FontStyle.Regular);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            Font fontPequeño = new Font("Verdana", sizePequeño, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 4;

            textoImprimir = textoTicket;
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // Date and folio start at x 115, on the right half of the 280 width.
            textoImprimir = "FECHA: " + vale.fechaCreacion.ToShortDateString();
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 110, posY);
            posY += aumentoPosY;

            // The folio joins identificador and consecutivo with a dash, with no padding.
            textoImprimir = "FOLIO : " + vale.identificador + "-" + vale.consecutivo.ToString();
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 110, posY);
            posY = posY + aumentoPosY + 7;


            // Monto
            textoImprimir = "MONTO:  $ " + vale.montoVale.ToString("N");
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase, posY);
            posY = posY + aumentoPosY - 12;

            // The rule under the amount starts at x 49, just after the label, and is drawn 3 units
            // below it.
            espacioFirma = "__________________";
            size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
            g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 44, posY);
            posY += aumentoPosY;

            posY = posY + aumentoPosY - 5;



            //Letra
            textoImprimir = "LETRA  : " + Utils.NumeroALetras((decimal)vale.montoVale);
            // The amount text wraps at 38 characters. The first row's rule starts at x 49, and
            // later rows get a full-width rule from x 5. A 90-character text gives rows 0–37 and
            // 38–75 plus a 14-character remainder, each followed by its rule.
            int tamanioLetraAuxiliar = textoImprimir.Trim().Length;
            int numeroLineasLetraAuxiliar = tamanioLetraAuxiliar / tamanoMaximo;
            int contador = 0;

            if (numeroLineasLetraAuxiliar < 1)
            {
                g.DrawString(textoImprimir.Substring(contador, (textoImprimir.Length )), fontTituloFirma, solidBrush, 0 + desfase, posY);
                posY = posY + aumentoPosY - 12;
                espacioFirma = "_______________________________";
                size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 44, posY);
                posY = posY + aumentoPosY + 12;
            }
            else
            {
                int espacioRestante = (tamanioLetraAuxiliar / tamanoMaximo);
                for (int i = 0; i < numeroLineasLetraAuxiliar; i++)
                {
                    // Each full row takes exactly 38 characters from contador, splitting wherever
                    // that falls, then advances 3 for its rule and 20 after it.
                    g.DrawString(textoImprimir.Substring(contador, tamanoMaximo), fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY - 12;
                    contador = contador + tamanoMaximo;

                    if (i == 0)
                    {
                        espacioFirma = "_______________________________";
                        size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                        g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 44, posY);
                        posY = posY + aumentoPosY + 5;
                    }
                    else
                    {
                        espacioFirma = "_____________________________________";
                        size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                        g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase, posY);
                        posY = posY + aumentoPosY + 5;
                    }
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioLetraAuxiliar - contador), fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY - 12;
                    espacioFirma = "_____________________________________";
                    size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                    g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY + 5;
                }

            }

            posY = posY + aumentoPosY - 5;

            //Concepto
            textoImprimir = "CONCEPTO: " + vale.concepto.ToUpper();
            // The concept wraps the same way as the amount text. Its first rule starts at x 70 to
            // clear the longer CONCEPTO label, and the concept is upper-cased first.
            tamanioLetraAuxiliar = textoImprimir.Trim().Length;
            numeroLineasLetraAuxiliar = tamanioLetraAuxiliar / tamanoMaximo;
            contador = 0;

            if (numeroLineasLetraAuxiliar < 1)
            {
                g.DrawString(textoImprimir.Substring(contador, textoImprimir.Length), fontTituloFirma, solidBrush, 0 + desfase, posY);
                posY = posY + aumentoPosY - 12;
                espacioFirma = "_____________________________";
                size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 65, posY);
                posY = posY + aumentoPosY + 5;
            }
            else
            {
                int espacioRestante = (tamanioLetraAuxiliar / tamanoMaximo);
                for (int i = 0; i < numeroLineasLetraAuxiliar; i++)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanoMaximo), fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY - 12;
                    contador = contador + tamanoMaximo;

                    if (i == 0)
                    {
                        espacioFirma = "____________________________";
                        size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                        g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 65, posY);
                        posY = posY + aumentoPosY + 5;
                    }
                    else
                    {
                        espacioFirma = "_____________________________________";
                        size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                        g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase, posY);
                        posY = posY + aumentoPosY + 5;
                    }
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioLetraAuxiliar - contador), fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY - 12;
                    espacioFirma = "_____________________________________";
                    size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                    g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY + 5;
                }

            }


            posY += aumentoPosY;

            // For VENTA and VENTAADELANTO only the origin name prints. Any other origin adds a
            // dash and consecutivoOrigen padded to four digits, giving the origin name, then -
            // 0042.
            string cadena = (vale.origen == Common.ValueObjects.OrigenMovimientoFinanciero.VENTA || vale.origen == Common.ValueObjects.OrigenMovimientoFinanciero.VENTAADELANTO )?"":" - " + vale.consecutivoOrigen.ToString("0000");
            textoImprimir = string.Format("ORIGEN: {0}{1}", vale.origen, cadena); 
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            // The box around the centred origin line starts at x 15, one unit above the text, and
            // is 245 wide and 21 tall.
            g.DrawRectangle(Pens.Black, 0 + desfase+10,posY -1, 245, 21);
            

            // A step of 31 clears the 21-tall box before the authoriser line.
            posY = posY + aumentoPosY + 16;

            textoImprimir = "AUTORIZA: " + vale.autoriza.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase, posY);
            posY = posY + aumentoPosY - 12;

            textoImprimir = "____________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 62, posY);
            posY = posY + aumentoPosY + 16;

            // The status label comes from impresionVale: SUCURSAL, CLIENTE or REIMPRESION.
            textoImprimir = estatus;
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 15;

            // The notice is printed in the 5-point font, centred.
            textoImprimir = "***VÁLIDO UNICAMENTE EN FORMATO FÍSICO***";
            size = g.MeasureString(textoImprimir.ToString(), fontPequeño);
            g.DrawString(textoImprimir, fontPequeño, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;


            textoImprimir = " \n\n\n\n\n\n ";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;
        }

        #endregion

        #region RETIRO

        /// <summary>
        /// Retiro, AdquisicionEmpleado, Consumo and DiaExtra slips each go through PrintDocument on
        /// the configured printer, one copy per call, with no thermal or raw choice and no XPS
        /// path. How many copies are printed and what the text says is left to the caller.
        /// </summary>
        public static void impresionRetiro(ConfiguracionImpresoras configuracionImpresoras, Retiro retiro, String texto)
        {
            impresionRetiroTermica(configuracionImpresoras.nombreImpresora, retiro, texto);
        }

        public static void impresionAdquisicion(ConfiguracionImpresoras configuracionImpresoras, AdquisicionEmpleado adquisicion, String texto)
        {
            impresionAdquisicionTermica(configuracionImpresoras.nombreImpresora, adquisicion, texto);
        }

        public static void impresionConsumo(ConfiguracionImpresoras configuracionImpresoras, Consumo consumo, string texto)
        {
            impresionConsumoTermica(configuracionImpresoras.nombreImpresora, consumo, texto);
        }
        public static void impresionExtra(ConfiguracionImpresoras configuracionImpresoras, DiaExtra diaExtra, string texto)
        {
            impresionExtraTermica(configuracionImpresoras.nombreImpresora, diaExtra, texto);
        }

        /// <summary>
        /// Consumo page: 280 wide, 350 tall plus 52 per product when a list exists, plus room for
        /// comments longer than 32 characters. 3 products with a 100-character comment give 350 +
        /// 156 + 45 = 551.
        /// </summary>
        private static void impresionConsumoTermica(string nombreImpresora, Consumo consumo, string texto)
        {
            PrintDocument pd = new PrintDocument();

            int anchoPapel = 280;
            // With productos null or empty the base of 350 stays. Otherwise each product adds 52,
            // so 4 products give 558; on the page each product row advances 50.
            int altoPapel = consumo.productos != null && consumo.productos.Count() != 0 ? (350 + 52 * consumo.productos.Count()) : 350;
            int alturaAdicional = 0;



            // Comments of up to 32 trimmed characters fit in the base height. Longer ones add rows
            // computed by obtenerEspacioComentarios from the trimmed length.
            if (consumo.comentarios.Trim().Length > 32)
            {
                alturaAdicional = obtenerEspacioComentarios(consumo.comentarios.Trim().Length);
            }

            PaperSize paperSize = new PaperSize("Custom", anchoPapel, altoPapel + alturaAdicional);
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
            pd.DefaultPageSettings.PaperSize = paperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;

            pd.PrintPage += (sender, args) => impresionPrintDocumentConsumo(nombreImpresora, consumo, texto, args);
            pd.Print();
        }

        /// <summary>
        /// DiaExtra page: a base of 300 with no product rows, plus the same comment allowance as
        /// Consumo.
        /// </summary>
        private static void impresionExtraTermica(string nombreImpresora, DiaExtra diaExtra, string texto)
        {
            PrintDocument pd = new PrintDocument();

            int anchoPapel = 280;
            int altoPapel = 300;
            int alturaAdicional = 0;



            if (diaExtra.comentarios.Trim().Length > 32)
            {
                alturaAdicional = obtenerEspacioComentarios(diaExtra.comentarios.Trim().Length);
            }

            PaperSize paperSize = new PaperSize("Custom", anchoPapel, altoPapel + alturaAdicional);
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
            pd.DefaultPageSettings.PaperSize = paperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;

           

            pd.PrintPage += (sender, args) => impresionPrintDocumentExtra(nombreImpresora, diaExtra, texto, args);
            pd.Print();
        }

        /// <summary>
        /// Turns a comment length into extra page height at 15 per printed row. The 13 added to the
        /// length is the length of the COMENTARIOS: prefix the drawing methods put before the text,
        /// and 45 is their wrap width. 40 gives (40+13)/45 = 1 row, so 15. 100 gives 113/45 = 2
        /// rows (30), plus 15 because 100/45 = 2 &gt; 0, so 45.
        /// </summary>
        private static int obtenerEspacioComentarios(int tamanioMotivo)
        {
            int tamanoMaximo = 45;
            int tamanoRestante = 0;
            int aumentoAltura = 15;

            // Both callers pass only lengths above 32, so numeroLineas is at least 1 there: 33
            // gives 46/45 = 1. The single-row branch is reached only by shorter inputs.
            int numeroLineas = (tamanioMotivo + 13) / tamanoMaximo;
            if (numeroLineas < 1)
            {
                tamanoRestante += aumentoAltura;  
            }
            else
            {
                int espacioRestante = (tamanioMotivo / tamanoMaximo);
                for (int i = 0; i < numeroLineas; i++)
                {
                    tamanoRestante += aumentoAltura;
                }

                if (espacioRestante > 0)
                {
                    tamanoRestante += aumentoAltura;
                }

            }

            return tamanoRestante;
        }

        /// <summary>
        /// Draws a Consumo slip headed ADQUISICIÓN: the branch abbreviation with a five-digit
        /// consecutive, creator, employee, period in weeks, wrapped comments, concept, date,
        /// optional product rows, amount, status and a signature area.
        /// </summary>
        private static void impresionPrintDocumentConsumo(string nombreImpresora, Consumo consumo, String estatus, PrintPageEventArgs e)
        {
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormal = 7;
            float normalNuevo = 11;
            int tamanoMaximo = 45;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string textoTicket = "ADQUISICIÓN";
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            Font fontNormalNuevo = new Font("Verdana", normalNuevo , System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 2;

            textoImprimir = textoTicket;
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 5;


            // The identifier is the abbreviation of the slip's own branch and its consecutive
            // padded to five digits, such as AB-00042.
            textoImprimir = consumo.sucursal.abreviatura + "-" + consumo.consecutivo.ToString("00000");
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "REALIZA : " + consumo.usuarioCreacion.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            // The employee line joins empleado.codigo and the upper-cased empleadoStr with a dash.
            textoImprimir = "EMPLEADO: " + consumo.empleado.codigo + "-" + consumo.empleadoStr.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            textoImprimir = "PERIODO: " + consumo.periodoSemanas.ToString() + " Semana(s)";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY = posY + aumentoPosY + 2;
            // Comments wrap at 45 characters and each piece is trimmed before drawing. This width
            // and the 13-character prefix are the values obtenerEspacioComentarios assumes when it
            // sizes the page.
            textoImprimir = "COMENTARIOS: "+consumo.comentarios;
            int tamanioLetraAuxiliar = textoImprimir.Trim().Length;
            int numeroLineasLetraAuxiliar = tamanioLetraAuxiliar / tamanoMaximo;
            int contador = 0;

            if (numeroLineasLetraAuxiliar < 1)
            {
                g.DrawString(textoImprimir.Substring(contador, textoImprimir.Length).Trim(), fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
            }
            else
            {
                int espacioRestante = (tamanioLetraAuxiliar / tamanoMaximo);
                for (int i = 0; i < numeroLineasLetraAuxiliar; i++)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanoMaximo).Trim(), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                    contador = contador + tamanoMaximo;
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioLetraAuxiliar - contador).Trim(), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                }

            }

            // The concept name is centred in 11-point and followed by a step of 25 before the
            // date.
            textoImprimir = consumo.conceptoStr.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 10;


            textoImprimir = consumo.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 5;

            // Product rows are skipped when the list is null or empty, matching the height rule
            // that adds 52 per product only when a list exists.
            if (consumo.productos != null && consumo.productos.Count() > 0)
            {

                foreach (ProductoConsumo productoConsumo in consumo.productos)
                {
                    g.DrawString(productoConsumo.codigoInterno, fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                    g.DrawString(productoConsumo.descripcion, fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;

                    textoImprimir = productoConsumo.cantidad == 0.5 || productoConsumo.cantidad == 0.6 ? "1/2" : productoConsumo.cantidad.ToString();
                    g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
                    textoImprimir = ("P.U. $" + productoConsumo.precio.ToString("N"));
                    g.DrawString(textoImprimir, fontNormal, solidBrush, 45 + desfase, posY);
                    textoImprimir = ("$" + productoConsumo.importe.ToString("N"));
                    g.DrawString(textoImprimir, fontNormal, solidBrush, 145 + desfase, posY);

                    posY = posY + aumentoPosY + 5;

                }
            }

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // The amount uses N2, which always shows two decimals whatever the culture's default
            // digit count.
            textoImprimir = "MONTO: " + consumo.monto.ToString("N2");
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;


            textoImprimir = estatus;
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = " \n\n\n\n\n\n ";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "FIRMA DE CONFORMIDAD";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;


        }


        /// <summary>
        /// Draws a DiaExtra slip: title block, date, creator, employee, wrapped comments, amount,
        /// status and a signature area. The layout matches the Consumo slip minus period, concept
        /// and products.
        /// </summary>
        private static void impresionPrintDocumentExtra(string nombreImpresora, DiaExtra diaExtra, String estatus, PrintPageEventArgs e)
        {
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormal = 7;
            float normalNuevo = 11;
            int tamanoMaximo = 45;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            // The title is fixed. The date right below it takes the place that the identifier has
            // on the Consumo slip.
            string textoTicket = "DIA EXTRA";
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            Font fontNormalNuevo = new Font("Verdana", normalNuevo, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 2;

            textoImprimir = textoTicket;
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 5;


            textoImprimir = diaExtra.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "REALIZA : " + diaExtra.usuarioCreacion.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            textoImprimir = "EMPLEADO: " + diaExtra.empleado.codigo + "-" + diaExtra.empleadoStr.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            // Wrapping is identical to the Consumo comments: 45 characters, each piece trimmed.
            textoImprimir = "COMENTARIOS: " + diaExtra.comentarios;
            int tamanioLetraAuxiliar = textoImprimir.Trim().Length;
            int numeroLineasLetraAuxiliar = tamanioLetraAuxiliar / tamanoMaximo;
            int contador = 0;

            if (numeroLineasLetraAuxiliar < 1)
            {
                g.DrawString(textoImprimir.Substring(contador, textoImprimir.Length).Trim(), fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
            }
            else
            {
                int espacioRestante = (tamanioLetraAuxiliar / tamanoMaximo);
                for (int i = 0; i < numeroLineasLetraAuxiliar; i++)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanoMaximo).Trim(), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                    contador = contador + tamanoMaximo;
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioLetraAuxiliar - contador).Trim(), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                }

            }

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // The amount uses the N format, without N2's fixed two decimals.
            textoImprimir = "MONTO: " + diaExtra.monto.ToString("N");
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;


            textoImprimir = estatus;
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = " \n\n\n\n\n\n ";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "FIRMA DE CONFORMIDAD";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

        }

        /// <summary>
        /// AdquisicionEmpleado page with a fixed height of 30000, as for a Vale, so the comments
        /// and product rows never reach the bottom however many there are.
        /// </summary>
        private static void impresionAdquisicionTermica(string nombreImpresora, AdquisicionEmpleado adquisicion, string texto)
        {
            PrintDocument pd = new PrintDocument();
            int anchoPapel = 280;
            int altoPapel = 350;
            int alturaAdicional = 65;
            PaperSize paperSize = new PaperSize("Custom", anchoPapel, 30000);

            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = paperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.PrintPage += (sender, args) => impresionPrintDocumentAdquisicion(nombreImpresora, adquisicion, texto, args);
            pd.Print();
            pd.PrintPage -= (sender, args) => impresionPrintDocumentAdquisicion(nombreImpresora, adquisicion, texto, args);
        }

        /// <summary>
        /// Retiro page with the same fixed 30000 height as the AdquisicionEmpleado page.
        /// </summary>
        private static void impresionRetiroTermica(string nombreImpresora, Retiro retiro, String texto)
        {
            PrintDocument pd = new PrintDocument();
            int anchoPapel = 280;
            int altoPapel = 350;
            int alturaAdicional = 65;
            PaperSize paperSize = new PaperSize("Custom", anchoPapel, 30000);

            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = paperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.PrintPage += (sender, args) => impresionPrintDocumentRetiro(nombreImpresora, retiro, texto, args);
            pd.Print();
            pd.PrintPage -= (sender, args) => impresionPrintDocumentRetiro(nombreImpresora, retiro, texto, args);
        }

        /// <summary>
        /// Draws a cash withdrawal slip: title, who withdrew and who authorised, folio, date,
        /// amount and a signature line. The status argument is passed in but not drawn.
        /// </summary>
        private static void impresionPrintDocumentRetiro(string nombreImpresora, Retiro retiro, String estatus, PrintPageEventArgs e)
        {
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormalAdicional = 7;
            float mediano = 11;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            // A numeroImpresion above 0 adds (R) to the title, which is the only way this slip
            // marks a reprint.
            string textoTitulo = "RETIRO DE EFECTIVO" + (retiro.numeroImpresion > 0 ? " (R)" : "");
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }
            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormalAdicional, System.Drawing.FontStyle.Regular);
            Font fontUrls = new Font("Verdana", mediano, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 4;

            textoImprimir = textoTitulo;
            size = g.MeasureString(textoImprimir.ToString(), fontUrls);
            g.DrawString(textoImprimir, fontUrls, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "RETIRÓ : " + retiro.usuarioCreacion.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            textoImprimir = "AUTORIZA: " + retiro.usuarioAutoriza.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY = posY + aumentoPosY + 5;

            // The folio is padded to five digits and drawn in 11-point, followed by a step of 25.
            textoImprimir = "FOLIO #: " + retiro.consecutivo.ToString("00000");
            size = g.MeasureString(textoImprimir.ToString(), fontUrls);
            g.DrawString(textoImprimir, fontUrls, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 10;


            textoImprimir = retiro.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 5;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // The amount uses N2 at 11-point, centred between two rules.
            textoImprimir = "MONTO: " + retiro.montoRetirado.ToString("N2");
            size = g.MeasureString(textoImprimir.ToString(), fontUrls);
            g.DrawString(textoImprimir, fontUrls, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = " \n\n\n\n\n\n ";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "FIRMA DE RECIBIDO";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;
        }

        /// <summary>
        /// Draws an AdquisicionEmpleado slip with the same layout as the Consumo slip, using the
        /// slip's own employee and concept description fields. Comments wrap at 49 characters
        /// rather than 45, and the page height does not depend on them because it is fixed.
        /// </summary>
        private static void impresionPrintDocumentAdquisicion(string nombreImpresora, AdquisicionEmpleado adquisicion, String estatus, PrintPageEventArgs e)
        {
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeNormal = 7;
            float sizeTitulo = 12;
            float normalNuevo = 11;
            // A wrap width of 49 here, against 45 on the Consumo and DiaExtra slips. Pieces are
            // not trimmed in this method.
            int tamanoMaximo = 49;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string textoTicket = "ADQUISICIÓN";
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == "100030" || sucursal == "100050" || sucursal == "100060" || sucursal == "100070" || sucursal == "100080" || sucursal == "100090" || sucursal == "101010" || sucursal == "101020")
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            Font fontNormalNuevo = new Font("Verdana", normalNuevo, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 2;

            textoImprimir = textoTicket;
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 5;


            // The identifier is the abbreviation of the slip's branch and a five-digit
            // consecutive, such as AB-00042.
            textoImprimir = adquisicion.sucursal.abreviatura + "-" + adquisicion.consecutivo.ToString("00000");
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "REALIZA : " + adquisicion.usuarioCreacion.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            textoImprimir = "EMPLEADO: " + adquisicion.descripcionEmpleado.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY += aumentoPosY;

            textoImprimir = "PERIODO: " + adquisicion.periodos.ToString() + " Semana(s)";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
            posY = posY + aumentoPosY + 2;
            textoImprimir = "COMENTARIOS: " + adquisicion.comentarios;
            int tamanioLetraAuxiliar = textoImprimir.Trim().Length;
            int numeroLineasLetraAuxiliar = tamanioLetraAuxiliar / tamanoMaximo;
            int contador = 0;

            if (numeroLineasLetraAuxiliar < 1)
            {
                g.DrawString(textoImprimir.Substring(contador, textoImprimir.Length), fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;
            }
            else
            {
                int espacioRestante = (tamanioLetraAuxiliar / tamanoMaximo);
                for (int i = 0; i < numeroLineasLetraAuxiliar; i++)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanoMaximo), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                    contador = contador + tamanoMaximo;
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioLetraAuxiliar - contador), fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                }

            }

            textoImprimir = adquisicion.descripcionConcepto.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 10;


            textoImprimir = adquisicion.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 5;

            // Product rows are drawn only when the list has items, each taking 50 units at the
            // same columns as the Consumo rows.
            if (adquisicion.productosAdquisicion != null && adquisicion.productosAdquisicion.Count() > 0)
            {

                foreach (ProductoAdquisicion productoAdquisicion in adquisicion.productosAdquisicion)
                {
                    g.DrawString(productoAdquisicion.codigoInterno, fontNormal, solidBrush, 0 + desfase, posY);
                    posY += aumentoPosY;
                    g.DrawString(productoAdquisicion.descripcion, fontNormal, solidBrush, 0 + desfase , posY);
                    posY += aumentoPosY;

                    textoImprimir = productoAdquisicion.cantidad == 0.5 || productoAdquisicion.cantidad == 0.6 ? "1/2" : productoAdquisicion.cantidad.ToString();
                    g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
                    textoImprimir = ("P.U. $" + productoAdquisicion.precio.ToString("N"));
                    g.DrawString(textoImprimir, fontNormal, solidBrush, 45 + desfase, posY);
                    textoImprimir = ("$" + productoAdquisicion.importe.ToString("N"));
                    g.DrawString(textoImprimir, fontNormal, solidBrush, 145 + desfase, posY);

                    posY = posY + aumentoPosY + 5;

                }
            }

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "MONTO: " + adquisicion.monto.ToString("N2");
            size = g.MeasureString(textoImprimir.ToString(), fontNormalNuevo);
            g.DrawString(textoImprimir, fontNormalNuevo, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;


            textoImprimir = estatus;
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = " \n\n\n\n\n\n ";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

            textoImprimir = "FIRMA DE CONFORMIDAD";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;
        }

        #endregion

        #region COTIZACION

        /// <summary>
        /// Prints one quotation copy, whose XPS file carries the _ORIGINAL suffix. imprimirDatos
        /// adds the customer name and the wrapped address under the date. The identifier uses the
        /// U_ prefix with numeroCotizacion.
        /// </summary>
        public static void impresionCotizacionTicket(ConfiguracionImpresoras configuracionImpresoras, Remision remision, bool imprimirDatos, string cliente, string direccion)
        {
            string identificadorXps = "U_" + remision.numeroCotizacion.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string nombreXps = System.IO.Path.GetTempPath() + "\\" + identificadorXps + "_ORIGINAL.xps";
            bool imprimirXps = impresionCotizacionTicketTermica(configuracionImpresoras.nombreImpresora, remision, nombreXps, imprimirDatos, cliente, direccion);
            if (imprimirXps)
            {
                impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
            }
        }

        /// <summary>
        /// Sets up the quotation page and the XPS redirect, and returns true when the page went to
        /// a file. Height depends on the product count and on whether customer data is printed.
        /// </summary>
        private static bool impresionCotizacionTicketTermica(string nombreImpresora, Remision remision, string nombreXps, bool imprimirDatos, string cliente, string direccion)
        {
            bool imprimirXps = false;
            using (PrintDocument pd = new PrintDocument())
            {
                int cantidadProductos = remision.productosRemision.Count();
                int alturaAdicional = 31;
                // fijo covers the header and totals: 250 with customer data and 200 without.
                int fijo = imprimirDatos ? 250 : 200;
              
                if (cantidadProductos > 1 && cantidadProductos <= 15)
                {
                    alturaAdicional = 31;
                }
                else if (cantidadProductos > 15 && cantidadProductos <= 30)
                {
                    alturaAdicional = imprimirDatos ? 34 : 33;
                }
                else if (cantidadProductos > 30)
                {
                    alturaAdicional = imprimirDatos ? 36 : 35;
                }

                int anchoPapel = 280;
                // 1 product gives just fijo. 10 products without data give 200 + 31×10 = 510, 20
                // with data give 250 + 34×20 = 930, and 40 without data give 200 + 35×40 = 1600.
                // With 0 products the height is fijo.
                int altoPapel = cantidadProductos == 1 ? fijo : (fijo) + alturaAdicional * cantidadProductos;

                PaperSize paperSize = new PaperSize("Custom", anchoPapel, altoPapel);

                paperSize.RawKind = 0x00;

                PrintController printController = new StandardPrintController();
                pd.PrintController = printController;

                pd.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
                pd.DefaultPageSettings.PaperSize = paperSize;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                pd.PrinterSettings.PrinterName = nombreImpresora;
                // The XPS threshold is more than 22 products, or more than 19 when the customer
                // block is printed, because that block adds rows to the same page.
                int cantidadMaxima = 22;
                if (imprimirDatos)
                {
                    cantidadMaxima = 19;
                }

                if (remision.productosRemision.Count() > cantidadMaxima && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                {
                    pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";
                    pd.PrinterSettings.PrintToFile = true;
                    pd.PrinterSettings.PrintFileName = nombreXps;
                    imprimirXps = true;
                }


                // The handler receives the XPS flag for the left offset and the customer data to
                // draw.
                pd.PrintPage += (sender, args) => impresionPrintDocumentCotizacion(nombreImpresora, remision, imprimirXps, imprimirDatos, cliente, direccion, args);
                pd.Print();
            }
            return imprimirXps;
        }


        /// <summary>
        /// Draws a quotation with no logo. Each product takes two rows: code and description joined
        /// by a dash, then quantity, unit price and amount at x 5, 45 and 140, advancing 35. The
        /// total and a disclaimer close the page.
        /// </summary>
        private static void impresionPrintDocumentCotizacion(string nombreImpresora, Remision remision, bool imprimirXps, bool imprimirDatos, string cliente, string direccion, PrintPageEventArgs e)
        {
            // Drawing starts at 10 because there is no logo area to leave free.
            int posY = 10;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormal = 7;
            float mediano = 11;
            int desfase = imprimirXps ? 13 : 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string textoTitulo = "COTIZACION";


            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormalAdicional = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            Font fontUrls = new Font("Verdana", mediano, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            // The 5-point font is used only for the closing disclaimer; regular lines use the
            // 7-point fontNormalAdicional.
            Font fontNormal = new Font("Verdana", 5, System.Drawing.FontStyle.Regular);



            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormalAdicional);
            g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 4;

            textoImprimir = textoTitulo;
            size = g.MeasureString(textoImprimir.ToString(), fontUrls);
            g.DrawString(textoImprimir, fontUrls, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormalAdicional);
            g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // The folio is numeroCotizacion padded to five digits.
            textoImprimir = "FOLIO #: " + remision.numeroCotizacion.ToString("00000");
            size = g.MeasureString(textoImprimir.ToString(), fontNormalAdicional);
            g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = remision.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            size = g.MeasureString(textoImprimir.ToString(), fontNormalAdicional);
            g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 5;

            // The customer name is centred on one row. The address wraps at 43 characters, and
            // each piece is centred by its own measured width.
            if (imprimirDatos)
            {
                textoImprimir = cliente;
                size = g.MeasureString(textoImprimir.ToString(), fontNormalAdicional);
                g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
                posY += aumentoPosY;

                textoImprimir = direccion;

                // Same remainder rule as the other wraps, on the trimmed length: 100 characters
                // give rows 0–42 and 43–85 and then a 14-character remainder.
                int tamanioMotivo = textoImprimir.Trim().Length;
                int numeroLineasMotivo = tamanioMotivo / 43;
                int contadorLetrasDireccion = 0;

                if (numeroLineasMotivo < 1)
                {
                    size = g.MeasureString(textoImprimir.ToString(), fontNormalAdicional);
                    g.DrawString(textoImprimir.Substring(contadorLetrasDireccion, textoImprimir.Length), fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
                    posY += aumentoPosY;
                }
                else
                {
                    int espacioRestante = (tamanioMotivo / 43);
                    for (int i = 0; i < numeroLineasMotivo; i++)
                    {
                        size = g.MeasureString(textoImprimir.Substring(contadorLetrasDireccion, 43), fontNormalAdicional);
                        g.DrawString(textoImprimir.Substring(contadorLetrasDireccion, 43), fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
                        posY += aumentoPosY;
                        contadorLetrasDireccion = contadorLetrasDireccion + 43;
                    }

                    if (espacioRestante > 0)
                    {
                        size = g.MeasureString(textoImprimir.Substring(contadorLetrasDireccion, tamanioMotivo - contadorLetrasDireccion), fontNormalAdicional);
                        g.DrawString(textoImprimir.Substring(contadorLetrasDireccion, tamanioMotivo - contadorLetrasDireccion), fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
                        posY += aumentoPosY;
                    }

                }
            }




            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontNormalAdicional);
            g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            foreach (ProductoRemision productoRemision in remision.productosRemision)
            {
                // Code and description share one row, so a long description is not wrapped and may
                // run past the right edge.
                g.DrawString(productoRemision.codigoInterno + " - " + productoRemision.descripcion, fontNormalAdicional, solidBrush, 0 + desfase, posY);

                posY += aumentoPosY;
                textoImprimir = productoRemision.cantidad == 0.5 || productoRemision.cantidad == 0.6 ? "1/2" : productoRemision.cantidad.ToString();
                g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, 0 + desfase, posY);
                textoImprimir = ("P.U. $" + productoRemision.precio.ToString("N"));
                g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, 40 + desfase, posY);
                textoImprimir = ("$" + productoRemision.importe.ToString("N"));
                g.DrawString(textoImprimir, fontNormalAdicional, solidBrush, 135 + desfase, posY);

                posY = posY + aumentoPosY + 5;

            }

            //Total
            textoImprimir = "TOTAL: $" + remision.total.ToString("N");
            size = g.MeasureString(textoImprimir.ToString(), fontUrls);
            g.DrawString(textoImprimir, fontUrls, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 10;

            // The disclaimer is drawn in 5-point after a step of 25 below the total.
            textoImprimir = "***Precio de productos y maniobras sujetos a cambio sin previo aviso***";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

        }


        #endregion

        #region NOMINA


        /// <summary>
        /// Prints one payroll slip per DataTable in the DataSet. Each row needs the columns codigo,
        /// Codigo Concepto, Descripcion Concepto, Monto Concepto and modo, where modo is parsed as
        /// an int and cast to TipoMovimientoFinanciero. A table with no rows prints nothing, and a
        /// value that does not parse makes the parse call throw.
        /// </summary>
        public static void impresionNominaMovimientosDataSet(Nomina nomina, DataSet movimientosNomina, ConfiguracionImpresoras configuracionImpresoras)
        {
            double sumaDeducciones = 0;
            double sumaPercepciones = 0;
            double generalTotal = 0;
            string codigoEmpleado = "";

            List<MovimientoNomina> listMovimientoNominas = null;
            foreach (DataTable dataTable in movimientosNomina.Tables)
            {
                listMovimientoNominas = new List<MovimientoNomina>();

                sumaDeducciones = 0;
                sumaPercepciones = 0;
                generalTotal = 0;

                codigoEmpleado = "";
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // codigoEmpleado is overwritten by every row, so the slip shows the code
                        // from the table's last row.
                        codigoEmpleado = dataRow["codigo"].ToString();
                        listMovimientoNominas.Add(new MovimientoNomina()
                        {
                            codigoConcepto = dataRow["Codigo Concepto"].ToString(),
                            descripcionConcepto = dataRow["Descripcion Concepto"].ToString(),
                            monto = Double.Parse(dataRow["Monto Concepto"].ToString()),
                            modo = (Common.ValueObjects.TipoMovimientoFinanciero)int.Parse(dataRow["modo"].ToString())
                        });
                    }

                    if (listMovimientoNominas.Count() > 0)
                    {
                        // INGRESO amounts are summed into percepciones, and EGRESO amounts are
                        // summed and made positive as deducciones. Ingresos of 1500 and 300 with
                        // an egreso of −200 give 1800, 200 and a total of 1600. An egreso stored
                        // as +200 gives the same 200, but when one table has egresos of both signs
                        // they offset before Abs.
                        sumaPercepciones = listMovimientoNominas.Where(x => x.modo == Common.ValueObjects.TipoMovimientoFinanciero.INGRESO).Sum(x => x.monto);
                        sumaDeducciones = Math.Abs(listMovimientoNominas.Where(x => x.modo == Common.ValueObjects.TipoMovimientoFinanciero.EGRESO).Sum(x => x.monto));
                        generalTotal = sumaPercepciones - sumaDeducciones;

                        // The same nomina object is used for every table, and its movimientos list
                        // is replaced before each print. Print finishes the page before the next
                        // table replaces it.
                        nomina.movimientos = listMovimientoNominas;
                        impresionNominaMovimientosTermica(configuracionImpresoras.nombreImpresora, nomina, sumaDeducciones, sumaPercepciones, generalTotal, codigoEmpleado);
                    }

                }
            }
        }
        /// <summary>
        /// Direct entry point for callers that already have the movements in nomina and the totals
        /// and employee code computed.
        /// </summary>
        public static void impresionNominaMovimientos(ConfiguracionImpresoras configuracionImpresoras, Nomina nomina, double deducciones, double percepciones, double total, string codigoEmpleado)
        {
            impresionNominaMovimientosTermica(configuracionImpresoras.nombreImpresora, nomina, deducciones, percepciones, total, codigoEmpleado);
        }

        /// <summary>
        /// Height is 150 plus 35 per movement. Each movement draws two rows advancing 35, so 6
        /// movements give 360. nomina.movimientos must already be set.
        /// </summary>
        private static void impresionNominaMovimientosTermica(string nombreImpresora, Nomina nomina, double deducciones, double percepciones, double total, string codigoEmpleado)
        {
            PrintDocument pd = new PrintDocument();

            int anchoPapel = 280;
            int altoPapel = 150;
            int alturaAdicional = 35 * nomina.movimientos.Count();

            PaperSize paperSize = new PaperSize("Custom", anchoPapel, altoPapel + alturaAdicional);
            pd.PrintPage += (sender, args) => impresionPrintDocumentNominaMovimientos(nombreImpresora, nomina, deducciones, percepciones, total, codigoEmpleado, args);
            pd.PrintController = new StandardPrintController();
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = paperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.Print();
        }


        /// <summary>
        /// Draws a payroll slip without a logo: employee code, period dates, each movement's code,
        /// description and amount, then percepciones, deducciones and total.
        /// </summary>
        private static void impresionPrintDocumentNominaMovimientos(string nombreImpresora, Nomina nomina, double deducciones, double percepciones, double total, string codigoEmpleado, PrintPageEventArgs e)
        {
            int posY = 15;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeNormal = 7;
            float sizeMediano = 11;
            float sizePequeño = 9;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string textoTicket = UsuarioLoginCache.sucursalActual.idSucursal.ToString();


            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            Font fontMediano = new Font("Verdana", sizeMediano, System.Drawing.FontStyle.Regular);
            Font fontPequeño = new Font("Verdana", sizePequeño, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            //Empleado
            textoImprimir = "EMPLEADO: " + codigoEmpleado;
            size = g.MeasureString(textoImprimir.ToString(), fontPequeño);
            g.DrawString(textoImprimir, fontPequeño, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 5;

            //Fechas
            textoImprimir = "PERIODO: " + nomina.fechaInicio.ToShortDateString() + " - " + nomina.fechaFin.ToShortDateString();
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            // Movements are sorted by modo in descending numeric order of the enum, and the sorted
            // list is written back into nomina.movimientos, so the object keeps that order after
            // printing.
            nomina.movimientos = nomina.movimientos.OrderByDescending(x => x.modo).ToList();

            //Movimientos
            foreach (MovimientoNomina movimientoNomina in nomina.movimientos)
            {
                textoImprimir = movimientoNomina.codigoConcepto + " - " + movimientoNomina.descripcionConcepto;
                g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
                posY += aumentoPosY;

                // Amounts use C2, the current culture's currency format with two decimals. Signs
                // come from the stored values, so deductions may print as negative amounts.
                textoImprimir = movimientoNomina.monto.ToString("C2");
                g.DrawString(textoImprimir, fontNormal, solidBrush, 0 + desfase, posY);
                posY = posY + aumentoPosY + 5;
            }

            //PER
            textoImprimir = "Percepciones: " + percepciones.ToString("C2");
            size = g.MeasureString(textoImprimir.ToString(), fontPequeño);
            g.DrawString(textoImprimir, fontPequeño, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;


            //DED
            textoImprimir = "Deducciones: " + deducciones.ToString("C2");
            size = g.MeasureString(textoImprimir.ToString(), fontPequeño);
            g.DrawString(textoImprimir, fontPequeño, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 5;

            //TOTAL
            textoImprimir = "Total: " + total.ToString("C2");
            size = g.MeasureString(textoImprimir.ToString(), fontMediano);
            g.DrawString(textoImprimir, fontMediano, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 15;

            // A lone dot is drawn last, 30 below the total.
            textoImprimir = ".";
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);

        }

        #endregion

        #region DESPAGOS

        /// <summary>
        /// vieneDeBoton false prints ORIGINAL and COPIA, and true prints one REIMPRESION. Every
        /// Despago is drawn through PrintDocument, with no raw or XPS path.
        /// </summary>
        public static void impresionDespado(ConfiguracionImpresoras configuracionImpresoras, Despago despago, bool vieneDeBoton)
        {
            if (!vieneDeBoton)
            {
                impresionDespado(configuracionImpresoras.nombreImpresora, despago, "ORIGINAL");
                impresionDespado(configuracionImpresoras.nombreImpresora, despago, "COPIA");
            }
            else
            {
                impresionDespado(configuracionImpresoras.nombreImpresora, despago, "REIMPRESION");
            }
        }

        /// <summary>
        /// Prints a single Despago copy on a fixed 280 × 450 page. The height does not depend on
        /// the length of the motive.
        /// </summary>
        private static void impresionDespado(string nombreImpresora, Despago despago, String estatus)
        {

            using (PrintDocument pd = new PrintDocument())
            {
                int anchoPapel = 280;

                int altoPapel = 450;

                // The fixed 450 height, with RawKind 0 below, marks a custom size as in the ticket
                // printing.
                PaperSize paperSize = new PaperSize("Custom", anchoPapel, altoPapel);

                paperSize.RawKind = 0x00;

                PrintController printController = new StandardPrintController();
                pd.PrintController = printController;

                pd.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
                pd.DefaultPageSettings.PaperSize = paperSize;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                pd.PrinterSettings.PrinterName = nombreImpresora;

                pd.PrintPage += (sender, args) => impresionDespado(nombreImpresora, despago, estatus, args);
                pd.Print();
            }
        }

        /// <summary>
        /// Draws a Despago: title, date and folio on the right half, amount, wrapped motive, TICKET
        /// and REMISION boxes, the creating user, status and a trailing mark. The label-and-rule
        /// layout matches the Vale.
        /// </summary>
        private static void impresionDespado(string nombreImpresora, Despago despago, String estatus, PrintPageEventArgs e)
        {
            int posY = 45;
            int aumentoPosY = 15;
            int anchoPapel = 280;
            float logoAncho = 180;
            float logoAlto = 45;
            float sizeTitulo = 12;
            float sizeTituloFirma = 8;
            float sizeNormal = 11;
            int desfase = 5;

            Graphics g = e.Graphics;
            float ancho = anchoPapel;
            string textoImprimir = "";
            SizeF size;
            string espacioFirma = "";
            string textoTicket = "DESPAGO";
            var sucursal = UsuarioLoginCache.sucursalActual.idSucursal;

            if (sucursal == 100010 || sucursal == 100020 || sucursal == 100040)
            {
                g.DrawImage(Resources.logoMa, 50, 7, logoAncho, logoAlto);
            }
            else
            {
                if (sucursal == 100030 || sucursal == 100050 || sucursal == 100060 || sucursal == 100070 || sucursal == 100080 || sucursal == 100090 || sucursal == 101010 || sucursal == 101020)
                {
                    g.DrawImage(Resources.logoTriunfoOficial, 50, 7, logoAncho, logoAlto);
                }
            }

            Font fontTitulo = new Font("Verdana", sizeTitulo, System.Drawing.FontStyle.Bold);
            Font fontTituloFirma = new Font("Verdana", sizeTituloFirma, System.Drawing.FontStyle.Regular);
            Font fontNormal = new Font("Verdana", sizeNormal, System.Drawing.FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 4;

            textoImprimir = textoTicket;
            size = g.MeasureString(textoImprimir.ToString(), fontNormal);
            g.DrawString(textoImprimir, fontNormal, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY - 7;

            textoImprimir = "________________________________________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;

            textoImprimir = "FECHA: " + despago.fechaCreacion.ToShortDateString();
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 110, posY);
            posY += aumentoPosY;

            // The folio uses the abbreviation of the branch currently logged in, not a branch
            // field of the Despago, followed by the unpadded consecutive.
            textoImprimir = "FOLIO : " + UsuarioLoginCache.sucursalActual.abreviatura + "-" + despago.consecutivo.ToString();
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 110, posY);
            posY = posY + aumentoPosY + 7;


            // Monto
            textoImprimir = "MONTO:  $ " + despago.monto.ToString("N");
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase, posY);
            posY = posY + aumentoPosY - 12;

            espacioFirma = "__________________";
            size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
            g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 44, posY);
            posY += aumentoPosY;

            posY = posY + aumentoPosY - 5;

            //Motivo
            int tamanoMaximo = 38;
            // The motive is upper-cased and wraps at 38 characters with the same rule placement as
            // the Vale concept: the first rule starts at x 70, and later rules run full width from
            // x 5.
            textoImprimir = "MOTIVO: " + despago.motivo.ToUpper();
            int tamanioLetraAuxiliar = textoImprimir.Trim().Length;
            int numeroLineasLetraAuxiliar = tamanioLetraAuxiliar / tamanoMaximo;
            int contador = 0;

            if (numeroLineasLetraAuxiliar < 1)
            {
                g.DrawString(textoImprimir.Substring(contador, textoImprimir.Length), fontTituloFirma, solidBrush, 0 + desfase, posY);
                posY = posY + aumentoPosY - 12;
                espacioFirma = "_____________________________";
                size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 65, posY);
                posY = posY + aumentoPosY + 5;
            }
            else
            {
                int espacioRestante = (tamanioLetraAuxiliar / tamanoMaximo);
                for (int i = 0; i < numeroLineasLetraAuxiliar; i++)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanoMaximo), fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY - 12;
                    contador = contador + tamanoMaximo;

                    if (i == 0)
                    {
                        espacioFirma = "____________________________";
                        size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                        g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase + 65, posY);
                        posY = posY + aumentoPosY + 5;
                    }
                    else
                    {
                        espacioFirma = "_____________________________________";
                        size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                        g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase, posY);
                        posY = posY + aumentoPosY + 5;
                    }
                }

                if (espacioRestante > 0)
                {
                    g.DrawString(textoImprimir.Substring(contador, tamanioLetraAuxiliar - contador), fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY - 12;
                    espacioFirma = "_____________________________________";
                    size = g.MeasureString(espacioFirma.ToString(), fontTituloFirma);
                    g.DrawString(espacioFirma, fontTituloFirma, solidBrush, 0 + desfase, posY);
                    posY = posY + aumentoPosY + 5;
                }

            }

            //Ticket o remision
            posY = posY + aumentoPosY + 5;
            // Both the TICKET and REMISION labels are always drawn, each with a 46 × 16 box at x
            // 75 and x 223. Only the label matching despago.elemento gets consecutivoElemento
            // padded to six digits; the other stays empty.
            textoImprimir = "TICKET: " + (despago.elemento == Common.ValueObjects.Elemento.TICKET? despago.consecutivoElemento.ToString("000000"):"");
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 20, posY);
            g.DrawRectangle(Pens.Black, desfase +70 , posY - 1, 46, 16);
            g.DrawRectangle(Pens.Black, desfase + 218, posY - 1, 46, 16);
            textoImprimir = "REMISION: " + (despago.elemento == Common.ValueObjects.Elemento.REMISION ? despago.consecutivoElemento.ToString("000000") : "");
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 150, posY);
            posY = posY + aumentoPosY + 15;

            //USUARIO QUE REALIZO
            textoImprimir = "USUARIO: " + despago.usuarioCreacion.ToUpper();
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase, posY);
            posY = posY + aumentoPosY - 12;

            textoImprimir = "____________________________";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, 0 + desfase + 62, posY);
            posY = posY + aumentoPosY + 16;

            // estatus is ORIGINAL, COPIA or REIMPRESION, as chosen in the public impresionDespado.
            textoImprimir = estatus;
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY += aumentoPosY;
            // The trailing text is a space, six line breaks and a dot, drawn in one call, which
            // places the dot several rows below the status.
            textoImprimir = " \n\n\n\n\n\n .";
            size = g.MeasureString(textoImprimir.ToString(), fontTituloFirma);
            g.DrawString(textoImprimir, fontTituloFirma, solidBrush, (ancho - size.Width) / 2, posY);
            posY = posY + aumentoPosY + 2;

        }

        #endregion
    }
}
