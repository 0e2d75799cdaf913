/*
 * Turns a Remision into a CFDI 4.0 electronic invoice. inicializar loads the client's fiscal data,
 * the catalogs, the issuer setup for the current branch and the concept lines, then shows the form
 * modally. When Generar is pressed, validaciones checks the issuer setup and facturar does the
 * rest. It builds a Comprobante40 from the controls and grid rows, writes it as XML, derives the
 * original string with an XSLT, signs it and stores it. It then posts the XML for stamping and, on
 * success, renders a PDF and moves both files into the issuer's folder. The fields
 * existeDocumentoFallido and comprobanteTmp carry an unfinished earlier attempt between calls, so
 * a retry updates the same record and keeps its folio instead of asking for a new one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

using Common.Cache;
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.Utils;
using Common.ValueObjects;

using Domain.Models;

using Newtonsoft.Json;

using RestSharp;

using RazorEngine;

namespace Presentation.Formularios
{
    public partial class frmFacturacion : Form
    {
        #region Atributos

        /// <summary>
        /// Three models: catalog and issuer lookups, concept lines for a remision, and persistence
        /// of comprobantes and their status, folio, UUID and messages.
        /// </summary>
        private CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        private RemisionModelo remisionModelo = new RemisionModelo();
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();

        /// <summary>
        /// inicializar sets tipoElemento to REMISION, so the conditional lookups below that choose
        /// between remision and ticket use remision.idRemision.
        /// </summary>
        private Remision remision = null;
        private Ticket ticket = null;
        private TipoElemento tipoElemento;

        /// <summary>
        /// Base folder for the XSLT, the HTML templates, the wkhtmltopdf executable and the
        /// temporary HTML and PDF files; the trailing "/" lets names be appended directly.
        /// </summary>
        private string rutaBase = AppDomain.CurrentDomain.BaseDirectory + "/";
        /// <summary>
        /// Names of the comprobantes already stored for this element. Null means not yet queried,
        /// which lets the button handlers load it lazily; an empty list means none exist.
        /// </summary>
        private List<string> comprobantesRemision = null;
        /// <summary>
        /// True when a comprobante for this remision was stored but not stamped. facturar then
        /// reuses txtFolio and calls actualizar on the existing record instead of taking a new
        /// folio and inserting.
        /// </summary>
        private bool existeDocumentoFallido = false;
        /// <summary>
        /// The pending or failed comprobante; on retry its idComprobante is copied onto the new
        /// object so the update hits the same row.
        /// </summary>
        private Comprobante40 comprobanteTmp = null;
        /// <summary>
        /// Client fiscal data; when it is null inicializar skips all loading and disables the whole
        /// button bar.
        /// </summary>
        private DatosFiscales datosFiscales = null;
        private ClienteModelo clienteModelo = new ClienteModelo();
        /// <summary>
        /// Issuer setup set by cargarCatalogos. It supplies the folder for finished files, the .cer
        /// and .key paths, the key password, the stamping URL and the API key. facturar and
        /// validaciones read it without a null check, so Generar stays disabled while it is null.
        /// </summary>
        private CfdiEmisor emisorComprobante = null;
        /// <summary>
        /// Mail settings loaded under code "001"; enviarCorreo stops with a message when this is
        /// null.
        /// </summary>
        private ConfiguracionCorreo configuracionCorreo = null;

        #endregion

        #region Constructores

        public frmFacturacion()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Fills the form for one remision and blocks in ShowDialog until the user closes it; the
        /// return value is always 0. The order matters: cargarCatalogos binds the combo data
        /// sources and loads the issuer before cargarDatosReceptor sets a combo SelectedValue.
        /// validarExistenciaComprobantes runs last so a failed comprobante's values replace the
        /// defaults.
        /// </summary>
        public int inicializar(Remision remision, IWin32Window owner)
        {
            this.remision = remision;
            this.tipoElemento = TipoElemento.REMISION;

            datosFiscales = clienteModelo.obtenerDatosFiscales(remision.cliente.idCliente, 0, false);
            if (datosFiscales == null)
            {
                // The form is still shown in this case, but with every button in the top bar
                // disabled.
                Mensajes.alert("No se tienen datos fiscales para el cliente. favor de validar.", this.Text);
                layoutBotones.Enabled = false;
            }
            else
            {
                // A stored comprobante in NOGENERADO status means an earlier attempt was saved
                // before stamping. Passing it to cargarCatalogos restores its values and sets
                // existeDocumentoFallido.
                comprobanteTmp = cFDIComprobanteModelo.obtenerComprobante(this.remision.idRemision, EstatusCfdi.NOGENERADO);

                configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");

                cargarCatalogos(comprobanteTmp);
                // Zero-padded to six digits, e.g. consecutivo 42 is shown as "000042".
                txtConsecutivoRemision.Text = remision.consecutivo.ToString("000000");
                cargarDatosReceptor(datosFiscales);
                // The remision's own concept list is used if present; when it is null,
                // cargarConceptos fetches the lines from the model.
                cargarConceptos(remision, remision.conceptosFacturacion);

                validarExistenciaComprobantes();
            }
            // Generar needs both a loaded issuer and the VEN_CFDI_GENERAR permission. When
            // datosFiscales is null, cargarCatalogos never ran, emisorComprobante stays null and
            // Generar is disabled.
            btnFacturar.Enabled = emisorComprobante != null && UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            // Permissions only enable these two buttons; whether they are visible is decided by
            // validarExistenciaComprobantes and by a successful facturar.
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");
            ShowDialog(owner);
            return 0;
        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// If any comprobante is stored for the element, hides Generar and shows Comprobantes and
        /// Enviar. If one of them is in GENERADO_CON_ERROR status, its header, receptor and export
        /// values are copied into the controls and those combos are locked, so a retry sends the
        /// same data under the same folio.
        /// </summary>
        private void validarExistenciaComprobantes()
        {
            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.REMISION ? remision.idRemision : ticket.idTicket, tipoElemento);
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                btnFacturar.Visible = false;
                btnComprobantes.Visible = true;
                btnEnviar.Visible = true;

                comprobanteTmp = cFDIComprobanteModelo.obtenerComprobante(remision.idRemision, EstatusCfdi.GENERADO_CON_ERROR);
                if (comprobanteTmp != null)
                {
                    // Makes facturar reuse txtFolio, filled two lines below, and update this
                    // record instead of inserting.
                    existeDocumentoFallido = true;
                    cboVersion.Text = comprobanteTmp.Version;
                    cboTipoComprobante.SelectedValue = comprobanteTmp.TipoDeComprobante;
                    cboTipoComprobante.Enabled = false;
                    cboFormaPago.SelectedValue = comprobanteTmp.FormaPago;
                    cboFormaPago.Enabled = false;
                    cboMetodoPago.SelectedValue = comprobanteTmp.MetodoPago;
                    cboMetodoPago.Enabled = false;
                    cboMoneda.Text = comprobanteTmp.Moneda;
                    cboMoneda.Enabled = false;
                    txtLugarExpedicionCp.Text = comprobanteTmp.LugarExpedicion;
                    txtSerie.Text = comprobanteTmp.Serie;
                    txtFolio.Text = comprobanteTmp.Folio;
                    cboUsoCfdi.SelectedValue = comprobanteTmp.Receptor.UsoCFDI;
                    cboUsoCfdi.Enabled = false;
                    cboRegimenFiscalReceptor.SelectedValue = comprobanteTmp.Receptor.RegimenFiscalReceptor;
                    cboRegimenFiscalReceptor.Enabled = false;
                    cboExportacion.SelectedValue = comprobanteTmp.Exportacion;
                    cboExportacion.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Binds the concept lines to the grid and fills the totals. AutoGenerateColumns is off, so
        /// only the designer columns appear, bound by DataPropertyName. facturar reads the cells by
        /// column index, so the designer's column order must stay as it is.
        /// </summary>
        private void cargarConceptos(Remision remision, IEnumerable<ComprobanteConcepto40> conceptosFacturacion)
        {
            dgvConceptos.AutoGenerateColumns = false;
            if (conceptosFacturacion == null)
            {
                // Only reached when the caller passed no list.
                conceptosFacturacion = remisionModelo.conceptosFacturarRemision(remision.idRemision);
            }
            // With no lines the grid stays unbound and the total boxes keep the text they already
            // have.
            if (conceptosFacturacion != null && conceptosFacturacion.Count() > 0)
            {
                dgvConceptos.DataSource = conceptosFacturacion;

                // Example: lines with Importe 100 and 50, montoImpuesto 16 and 8, Descuento 0 and
                // 10 give subtotal 150.00, IVA 24.00 and descuento 10.00. The total is
                // (100+16-0)+(50+8-10) = 164.00. "N2" uses the current culture's group separator,
                // and facturar parses these strings back with decimal.Parse, whose default Number
                // style accepts it.
                txtSubtotal.Text = conceptosFacturacion.Select(x => x.Importe).Sum().ToString("N2");
                txtIva.Text = conceptosFacturacion.Select(x => x.montoImpuesto).Sum().ToString("N2");
                txtDescuento.Text = conceptosFacturacion.Select(x => x.Descuento).Sum().ToString("N2");
                txtTotal.Text = conceptosFacturacion.Select(x => x.Importe + x.montoImpuesto - x.Descuento).Sum().ToString("N2");
            }
        }
        /// <summary>
        /// Copies the client's fiscal data into the read-only receptor fields. The address is
        /// formatted as "calle No.num, colonia, C.P.cp, municipio, estado, pais".
        /// txtDomicilioFiscalReceptor holds only the postal code, which facturar sends as
        /// DomicilioFiscalReceptor.
        /// </summary>
        private void cargarDatosReceptor(DatosFiscales datosFiscales)
        {
            txtRfcReceptor.Text = datosFiscales.rfc;
            txtNombreReceptor.Text = datosFiscales.nombreRazonSocial;
            txtDireccion.Text = string.Format("{0} No.{1}, {2}, C.P.{3}, {4}, {5}, {6}", datosFiscales.calle, datosFiscales.numeroExterior, datosFiscales.colonia, datosFiscales.codigoPostal, datosFiscales.municipio.descripcion, datosFiscales.estado.descripcion, datosFiscales.pais.descripcion);
            txtDomicilioFiscalReceptor.Text = datosFiscales.codigoPostal;

            // Joins up to three addresses with ";", skipping blank second and third ones: "a@x",
            // "" and "c@x" give "a@x;c@x". MaxLength on txtCorreo only limits typing, not this
            // assignment.
            StringBuilder stTmp = new StringBuilder(datosFiscales.correo);
            if (datosFiscales.correo2.Trim().Length > 0)
            {
                stTmp.Append(";" + datosFiscales.correo2);
            }
            if (datosFiscales.correo3.Trim().Length > 0)
            {
                stTmp.Append(";" + datosFiscales.correo3);
            }
            txtCorreo.Text = stTmp.ToString();
            // Matches against ValueMember "regimenFiscal", so cargarCatalogos must have bound the
            // combo first.
            cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }
        /// <summary>
        /// Builds, signs, stores and stamps the invoice. The XML is written to a temporary path
        /// three times: unsigned for the XSLT, signed for sending, and stamped by PostItem. Then it
        /// is moved under its UUID. Any early return leaves the form as it was so the user can try
        /// again.
        /// </summary>
        private void facturar()
        {
            // Temporary name from the issuer folder plus "cfdi" and the remision id, e.g. id 57
            // gives "<rutaComprobantes>cfdi57.xml". The folder string is concatenated directly, so
            // it has to end with a separator.
            string rutaXml = string.Format("{0}cfdi{1}.xml", emisorComprobante.rutaComprobantes, remision.idRemision);
            string base64 = "";

            string serialCsd, rfc, noCertificado, sello;
            // Of the certificate values read here, noCertificado fills comprobante.NoCertificado
            // below.
            SelloDigital.leerCER(emisorComprobante.rutaCsdCer, out rfc, out serialCsd, out sello, out noCertificado);

            Comprobante40 comprobante = new Comprobante40();

            ComprobanteEmisor40 emisor = new ComprobanteEmisor40();
            // The designer sets the Tag to "0" and cargarCatalogos replaces it with the issuer id,
            // so 0 means no issuer was loaded.
            emisor.idEmisor = int.Parse(txtRfcEmisor.Tag.ToString());
            if (emisor.idEmisor == 0)
            {
                Mensajes.alert("No se tiene cargada la informacion del Emisor, no se puede continuar. Favor de validar.", this.Text);
                return;
            }
            emisor.Rfc = txtRfcEmisor.Text;
            emisor.Nombre = txtNombreEmisor.Text;
            emisor.RegimenFiscal = cboRegimenFiscalEmisor.SelectedValue.ToString();

            comprobante.idRemision = remision.idRemision;
            comprobante.Version = cboVersion.Text;
            comprobante.Serie = txtSerie.Text;
            comprobante.Exportacion = cboExportacion.SelectedValue.ToString();
            // A first attempt takes the next folio for the series and issuer, and 0 aborts. A
            // retry keeps the folio that validarExistenciaComprobantes or cargarCatalogos put in
            // txtFolio.
            if (!existeDocumentoFallido)
            {
                int folio = cFDIComprobanteModelo.obtenerFolioFiscal(comprobante.Serie, emisor.idEmisor);
                if (folio == 0)
                {
                    Mensajes.alert($"No se pudo obtener el folio para la serie {comprobante.Serie}, no se puede continuar. Favor de validar.", this.Text);
                    return;
                }

                txtFolio.Text = folio.ToString();
            }
            comprobante.Folio = txtFolio.Text;
            // Local time to the second, with no time zone part.
            comprobante.Fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            comprobante.FormaPago = cboFormaPago.SelectedValue.ToString();
            comprobante.NoCertificado = noCertificado;
            // Totals are parsed back from the N2 text that cargarConceptos wrote.
            comprobante.SubTotal = decimal.Parse(txtSubtotal.Text);
            // Descuento is assigned only when it is positive; otherwise the property keeps its
            // default.
            if (decimal.Parse(txtDescuento.Text) > 0)
            {
                comprobante.Descuento = decimal.Parse(txtDescuento.Text);
            }
            comprobante.Moneda = cboMoneda.SelectedValue.ToString();
            comprobante.Total = decimal.Parse(txtTotal.Text);
            comprobante.TipoDeComprobante = cboTipoComprobante.SelectedValue.ToString();
            comprobante.MetodoPago = cboMetodoPago.SelectedValue.ToString();
            comprobante.LugarExpedicion = txtLugarExpedicionCp.Text;

            // Confirmacion is set only when the box holds non-blank text, and it is trimmed.
            if (txtConfirmacion.Text.Trim().Length > 0)
            {
                comprobante.Confirmacion = txtConfirmacion.Text.Trim();
            }

            ComprobanteReceptor40 receptor = new ComprobanteReceptor40();
            receptor.Rfc = txtRfcReceptor.Text;
            receptor.Nombre = txtNombreReceptor.Text;
            receptor.UsoCFDI = cboUsoCfdi.SelectedValue.ToString();
            receptor.DomicilioFiscalReceptor = txtDomicilioFiscalReceptor.Text.Trim();
            receptor.RegimenFiscalReceptor = cboRegimenFiscalReceptor.SelectedValue.ToString();
            comprobante.Emisor = emisor;
            comprobante.Receptor = receptor;

            List<ComprobanteConcepto40> conceptos = new List<ComprobanteConcepto40>();
            ComprobanteConcepto40 conceptoTmp = null;

            List<ComprobanteConceptoImpuestosTraslado40> conceptoImpuestos = new List<ComprobanteConceptoImpuestosTraslado40>();
            int consecutivo = 0;
            // Each grid row becomes one concept numbered from 1. Cells are read by index in
            // designer order: 2 ClaveProdServ, 4 cantidad, 5 Descripcion, 6 claveUnidad (column
            // colPrecionCompra), 7 ValorUnitario, 8 Importe, 9 Descuento, 10 montoImpuesto, 11
            // Unidad, 12 ObjetoImp, 13 Impuesto, 14 TipoFactor and 15 TasaOCuota. Hidden columns
            // still carry their bound values.
            foreach (DataGridViewRow row in dgvConceptos.Rows)
            {
                consecutivo++;
                conceptoTmp = new ComprobanteConcepto40();
                conceptoTmp.consecutivo = consecutivo;
                conceptoTmp.Importe = decimal.Parse(row.Cells[8].Value.ToString());
                conceptoTmp.ClaveProdServ = row.Cells[2].Value.ToString();
                // 4
                conceptoTmp.Cantidad = decimal.Parse(row.Cells[4].Value.ToString());
                // 6
                conceptoTmp.ClaveUnidad = row.Cells[6].Value.ToString();
                // 5
                conceptoTmp.Descripcion = row.Cells[5].Value.ToString();
                // 7
                conceptoTmp.ValorUnitario = decimal.Parse(row.Cells[7].Value.ToString());
                // 9
                conceptoTmp.Descuento = decimal.Parse(row.Cells[9].Value.ToString());
                // 11
                conceptoTmp.Unidad = row.Cells[11].Value.ToString();
                // 12
                conceptoTmp.ObjetoImp = row.Cells[12].Value.ToString();

                // Each concept gets exactly one transfer tax. Its Base is the concept's Importe
                // (cell 8) and its Importe is montoImpuesto (cell 10); the shared consecutivo ties
                // it back to its concept.
                ComprobanteConceptoImpuestosTraslado40 traslados = new ComprobanteConceptoImpuestosTraslado40
                {
                    consecutivo = consecutivo,
                    Base = decimal.Parse(row.Cells[8].Value.ToString()),
                    Impuesto = row.Cells[13].Value.ToString(),
                    TipoFactor = row.Cells[14].Value.ToString(),
                    TasaOCuota = decimal.Parse(row.Cells[15].Value.ToString()),
                    Importe = decimal.Parse(row.Cells[10].Value.ToString())
                };

                ComprobanteConceptoImpuestos40 comprobanteConceptoImpuestos = new ComprobanteConceptoImpuestos40
                {
                    Traslados = new List<ComprobanteConceptoImpuestosTraslado40> { traslados }.ToArray()
                };

                conceptoTmp.Impuestos = comprobanteConceptoImpuestos;

                conceptos.Add(conceptoTmp);
                // The flat list of transfers is kept for the per-tax summary built after the loop.
                conceptoImpuestos.Add(traslados);
            }

            comprobante.Conceptos = conceptos.ToArray();

            ComprobanteImpuestos40 comprobanteImpuestos = new ComprobanteImpuestos40();
            // Sum of every concept's transfer amounts. With one transfer per concept this equals
            // the montoImpuesto total shown in txtIva, e.g. 16 + 8 = 24.
            comprobanteImpuestos.TotalImpuestosTrasladados = conceptos.Select(x => x.Impuestos)
                .Select(x => x.Traslados).Sum(x => x.Sum(y => y.Importe));

            comprobante.Impuestos = comprobanteImpuestos;

            // Builds one summary transfer for each pair of distinct Impuesto and distinct
            // TipoFactor. Base and Importe are summed over the matching rows, and TasaOCuota is
            // taken from the first match. Example: rows with Impuesto 002, Tasa, 0.16 and bases
            // 100 and 50 with amounts 16 and 8 give one entry with Base 150, Importe 24 and rate
            // 0.16.
            List<string> impuestosDistintos = conceptoImpuestos.Select(x => x.Impuesto).Distinct().ToList();
            List<string> tipoFactores = conceptoImpuestos.Select(x => x.TipoFactor).Distinct().ToList();
            List<ComprobanteImpuestosTraslado40> impuestosTraslados = new List<ComprobanteImpuestosTraslado40>();

            foreach (var impuesto in impuestosDistintos)
            {
                ComprobanteImpuestosTraslado40 comprobanteImpuesto = null;
                foreach (var tipoFactor in tipoFactores)
                {
                    comprobanteImpuesto = new ComprobanteImpuestosTraslado40();

                    comprobanteImpuesto.Base = conceptoImpuestos.Where(x => x.Impuesto == impuesto && x.TipoFactor == tipoFactor).Sum(x => x.Base);
                    comprobanteImpuesto.Impuesto = impuesto;
                    comprobanteImpuesto.TipoFactor = tipoFactor;
                    comprobanteImpuesto.TasaOCuota = conceptoImpuestos.Where(x => x.Impuesto == impuesto && x.TipoFactor == tipoFactor).Select(x => x.TasaOCuota).FirstOrDefault();
                    comprobanteImpuesto.Importe = conceptoImpuestos.Where(x => x.Impuesto == impuesto && x.TipoFactor == tipoFactor).Sum(x => x.Importe);
                    impuestosTraslados.Add(comprobanteImpuesto);
                }
            }

            comprobante.Impuestos.Traslados = impuestosTraslados.ToArray();


            // This first write has no Sello or Certificado yet. It is needed because the XSLT
            // reads the comprobante from this file.
            generaXml(comprobante, rutaXml);

            string cadenaOriginal = "";
            // The transform's own OutputSettings shape the text written to the StringWriter, and
            // that text becomes the original string that gets signed.
            string urlXslt = rutaBase + "xslt\\cadenaoriginal_4_0.xslt";
            XslCompiledTransform transformerCadenaOriginal = new XslCompiledTransform(true);
            transformerCadenaOriginal.Load(urlXslt);
            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sw, transformerCadenaOriginal.OutputSettings))
                {
                    transformerCadenaOriginal.Transform(rutaXml, writer);
                    cadenaOriginal = sw.ToString();
                }
            }

            SelloDigital selloDigital = new SelloDigital();
            // The certificate comes from the .cer file. Sellar signs the original string with the
            // .key file and its password, and a null result stops before anything is stored.
            comprobante.Certificado = selloDigital.Certificado(emisorComprobante.rutaCsdCer);
            comprobante.Sello = selloDigital.Sellar(cadenaOriginal, emisorComprobante.rutaCsdKey, emisorComprobante.clavePrivada);
            if (comprobante.Sello == null)
            {
                Mensajes.alert("El sello no se pudo generar, favor de validar la clave privada proporcionada.", this.Text);
                return;
            }

            // Display texts of the combos and the full address, copied to the stamped comprobante
            // later so the PDF template can print descriptions and not only codes.
            CfdiDatosExtras extras = new CfdiDatosExtras();
            extras.tipoComprobante = cboTipoComprobante.Text;
            extras.regimenFiscalEmisor = cboRegimenFiscalEmisor.Text;
            extras.formaPagoComprobante = cboFormaPago.Text;
            extras.metodoPagoComprobante = cboMetodoPago.Text;
            extras.moneda = cboMoneda.Text;
            extras.usoCfdiReceptor = cboUsoCfdi.Text;
            extras.domicilioReceptor = txtDireccion.Text;

            comprobante.extras = extras;
            // Stored as NOGENERADO before stamping, so a later opening of the form finds it
            // through inicializar and restores its values.
            comprobante.estatus = EstatusCfdi.NOGENERADO;
            long idComprobante = 0;
            // A first attempt inserts and takes the id from guardar; a retry updates the stored
            // record. Either way, 0 means the database step failed and nothing is sent.
            if (!existeDocumentoFallido)
            {
                idComprobante = cFDIComprobanteModelo.guardar(comprobante);
                if (idComprobante == 0)
                {
                    Mensajes.alert("No se pudo guardar la información el la Base de datos. Favor de interntarlo nuevamente o reportarlo.", this.Text);
                    return;
                }
            }
            else
            {
                // The retry reuses the stored id, and comprobanteTmp now points at the new data.
                comprobante.idComprobante = comprobanteTmp.idComprobante;
                comprobanteTmp = comprobante;
                idComprobante = cFDIComprobanteModelo.actualizar(comprobanteTmp);
                if (idComprobante == 0)
                {
                    Mensajes.alert("No se pudo guardar la información el la Base de datos. Favor de interntarlo nuevamente o reportarlo.", this.Text);
                    return;
                }
            }

            // The second write includes Sello and Certificado. The file text is read back and sent
            // as it is.
            generaXml(comprobante, rutaXml);
            base64 = File.ReadAllText(rutaXml);

            try
            {
                // On success PostItem overwrites rutaXml with the stamped XML, and every response
                // is logged through guardarMensajes before its result is checked.
                ResponseTimbrar responseTimbrar = PostItem(base64, rutaXml);
                guardarMensajes(comprobante, responseTimbrar);
                if (responseTimbrar.correcto)
                {
                    #region Respuesta de timbrado

                    // Reads the stamped file back and looks through the complement's raw elements
                    // for one whose name contains TimbreFiscalDigital. That element is
                    // deserialized on its own so the UUID and stamp data become typed properties
                    // for the template.
                    Comprobante40 comprobanteTimbrado;
                    XmlSerializer serializer = new XmlSerializer(typeof(Comprobante40));
                    using (StreamReader reader = new StreamReader(rutaXml))
                    {
                        comprobanteTimbrado = (Comprobante40)serializer.Deserialize(reader);
                        foreach (XmlElement element in comprobanteTimbrado.Complemento.Any)
                        {
                            if (element.Name.Contains("TimbreFiscalDigital"))
                            {
                                XmlSerializer serializerTimbreFiscalDigital = new XmlSerializer(typeof(TimbreFiscalDigital40));
                                using (StringReader sr = new StringReader(element.OuterXml))
                                {
                                    comprobanteTimbrado.TimbreFiscalDigital = (TimbreFiscalDigital40)serializerTimbreFiscalDigital.Deserialize(sr);
                                }
                            }
                        }
                    }

                    #endregion

                    comprobanteTimbrado.extras = comprobante.extras;
                    // The UUID names both final files.
                    string nombrePdf = comprobanteTimbrado.TimbreFiscalDigital.UUID + ".pdf";
                    // If no row was updated, the process stops here. The stamped XML stays at the
                    // temporary path and the buttons are unchanged.
                    int actualizados = cFDIComprobanteModelo.actualizarUuidComprobante(comprobante.idComprobante, comprobanteTimbrado.TimbreFiscalDigital.UUID);
                    if (actualizados == 0)
                    {
                        Mensajes.alert("No se pudo actualizar el UUID en la Base de datos. Favor de intentarlo nuevamente o reportarlo.", this.Text);
                        return;
                    }

                    // These status values are set only on the in-memory objects. The template
                    // receives comprobanteTimbrado with this status.
                    comprobante.estatus = EstatusCfdi.GENERADO_CON_ERROR;
                    comprobanteTimbrado.estatus = EstatusCfdi.GENERADO_CON_ERROR;

                    // The HTML is named after the remision in the base folder and rendered with
                    // Razor from the Factura40 template, using the stamped comprobante as the
                    // model.
                    string rutaArchivoHtml = rutaBase + remision.idRemision.ToString() + ".html";
                    string plantilla = rutaBase + "Plantillas\\Factura40.html";
                    string htmlTextStr = getStringOfFile(plantilla);

                    string result = "";
                    result = Razor.Parse(htmlTextStr, comprobanteTimbrado);

                    File.WriteAllText(rutaArchivoHtml, result);
                    // wkhtmltopdf runs without the shell and gets bare file names, so both the
                    // HTML and the PDF resolve against the process's working directory. The Delete
                    // and Move calls below look under rutaBase, which requires the two to be the
                    // same folder. WaitForExit blocks the form until the PDF is written.
                    string path = rutaBase + "wkhtmltopdf\\wkhtmltopdf";
                    ProcessStartInfo pstartInfo = new ProcessStartInfo();
                    pstartInfo.UseShellExecute = false;
                    pstartInfo.FileName = path;
                    pstartInfo.Arguments = string.Format("{0} {1}", remision.idRemision.ToString() + ".html", nombrePdf);
                    using (Process p = Process.Start(pstartInfo))
                    {
                        p.WaitForExit();
                    }

                    File.Delete(rutaArchivoHtml);
                    // The stamped XML and the PDF go to the issuer folder under the UUID, and the
                    // PDF is then opened.
                    File.Move(rutaXml, emisorComprobante.rutaComprobantes + comprobanteTimbrado.TimbreFiscalDigital.UUID + ".xml");
                    File.Move(rutaBase + nombrePdf, emisorComprobante.rutaComprobantes + nombrePdf);
                    Utils.abrirArchivo(emisorComprobante.rutaComprobantes + nombrePdf);

                    // After success the form shows the document buttons and clears the retry flag.
                    btnFacturar.Visible = false;
                    btnComprobantes.Visible = true;
                    btnEnviar.Visible = true;
                    existeDocumentoFallido = false;
                }
                else
                {
                    // A rejected stamp keeps this comprobante as the one to update, so the next
                    // Generar reuses its record and folio.
                    comprobanteTmp = comprobante;
                    existeDocumentoFallido = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from stamping, parsing, rendering or moving files ends up here,
                // shown with its message and inner exception.
                Mensajes.alert($"Error al imprimir el html\nERROR:{ex.Message}\nINNER EXCEPCION:{ex.InnerException}", this.Text);
            }
        }
        /// <summary>
        /// Logs the service's code and message against the comprobante, remision, series, folio,
        /// time and current user. The empty catch means a logging failure, including a non-numeric
        /// folio in int.Parse, never interrupts facturar.
        /// </summary>
        private void guardarMensajes(Comprobante40 comprobante, ResponseTimbrar responseTimbrar)
        {
            try
            {
                CfdiMensajes cfdiMensaje = new CfdiMensajes();
                cfdiMensaje.idComprobante = comprobante.idComprobante;
                cfdiMensaje.idRemision = comprobante.idRemision;
                cfdiMensaje.serie = comprobante.Serie;
                cfdiMensaje.folio = int.Parse(comprobante.Folio);
                cfdiMensaje.codigoMensaje = responseTimbrar.code;
                cfdiMensaje.mensaje = responseTimbrar.message;
                cfdiMensaje.fecha = DateTime.Now;
                cfdiMensaje.usuario = UsuarioLoginCache.username;
                cFDIComprobanteModelo.guardarMensaje(cfdiMensaje);
            }
            catch { }
        }
        /// <summary>
        /// Posts a JSON body with the API key and the XML text to urlServicio plus "/timbrar" and
        /// parses the JSON reply. Code "200" writes the reply's data over pathXml and marks it
        /// correct. Any other code shows the code and message, but "307" is also written and marked
        /// correct. A reply that parses to null shows a message and is returned as null.
        /// </summary>
        private ResponseTimbrar PostItem(string data, string pathXml)
        {
            // URL del timbrado
            string url = emisorComprobante.urlServicio + "/timbrar";
            string requestString = "";

            RequestTimbrar reqFact = new RequestTimbrar();
            reqFact.apikey = emisorComprobante.apiKey;
            reqFact.xmlCFDI = data;
            requestString = Newtonsoft.Json.JsonConvert.SerializeObject(reqFact);

            // Creacion del request del timbrado
            var client = new RestClient(url);
            var request = new RestRequest();
            request.Method = Method.Post;
            request.AddHeader("content-type", "application/json");
            // The JSON string is sent as the raw request body with an application/json content
            // type.
            request.AddParameter("application/json", requestString, ParameterType.RequestBody);

            RestResponse response = client.Execute(request);
            var content = response.Content;

            ResponseTimbrar resultado = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseTimbrar>(content);

            if (resultado != null)
            {
                if (resultado.code == "200")
                {
                    Mensajes.alert("El timbrado se llevo a cabo correctamente", this.Text);
                    // The file is opened with append set to false, so the signed XML is replaced.
                    // WriteLine adds a trailing newline after the data.
                    using (StreamWriter file = new StreamWriter(pathXml, false))
                    {
                        file.WriteLine($"{resultado.data}");
                        file.Flush();
                        file.Close();
                    }

                    resultado.correcto = true;
                }
                else
                {
                    Mensajes.alert($"Favor de validar la siguiente información:\nCódigo:{resultado.code},\nMensaje:{resultado.message}", this.Text);
                    if (resultado.code == "307")
                    {
                        using (StreamWriter file = new StreamWriter(pathXml, false))
                        {
                            file.WriteLine($"{resultado.data}");
                            file.Flush();
                            file.Close();
                        }
                        resultado.correcto = true;
                    }
                }
            }
            else
            {
                Mensajes.alert("No se pudo obtener la informacion para enviar a timbrar, favor de validar.", this.Text);
            }

            return resultado;

        }
        /// <summary>
        /// Serializes the comprobante with the "cfdi" prefix for the CFDI 4 namespace and the "xsi"
        /// prefix, then writes the text. File.WriteAllText without an encoding argument writes
        /// UTF-8 without a byte order mark.
        /// </summary>
        private void generaXml(Comprobante40 comprobante, string pathXml)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cfdi", "http://www.sat.gob.mx/cfd/4");
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            XmlSerializer ser = new XmlSerializer(typeof(Comprobante40));
            string xml = "";
            using (StringWriterWithEncoding sw = new StringWriterWithEncoding(Encoding.UTF8))
            {
                using (XmlWriter writer = XmlWriter.Create(sw))
                {
                    ser.Serialize(writer, comprobante, ns);
                    xml = sw.ToString();
                }
            }

            File.WriteAllText(pathXml, xml);
        }
        private void generarPDF()
        {
            #region Prueba de generacion PDF
            string cadenaOriginal = "";
            string urlXslt = rutaBase + "xslt\\cadenaoriginal_3_3.xslt";
            XslCompiledTransform transformerCadenaOriginal = new XslCompiledTransform(true);
            transformerCadenaOriginal.Load(urlXslt);
            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sw, transformerCadenaOriginal.OutputSettings))
                {
                    transformerCadenaOriginal.Transform($"C:\\sistemaCliente\\cfdi\\d1f2e3b8-fa7c-4d22-bdc5-b07baf5372a6.xml", writer);
                    cadenaOriginal = sw.ToString();
                }
            }

            generarPdf("C:\\sistemaCliente\\cfdi\\d1f2e3b8-fa7c-4d22-bdc5-b07baf5372a6.xml");
            #endregion
        }
        private void generarPdf(string rutaXml)
        {

            try
            {

                bool prueba = true;

                if (prueba)
                {
                    #region Respuesta de timbrado

                    Comprobante40 comprobante;
                    XmlSerializer serializer = new XmlSerializer(typeof(Comprobante40));
                    using (StreamReader reader = new StreamReader(rutaXml))
                    {
                        comprobante =
                            (Comprobante40)serializer.Deserialize(reader);
                        foreach (XmlElement element in comprobante.Complemento.Any)
                        {
                            if (element.Name.Contains("TimbreFiscalDigital"))
                            {
                                XmlSerializer serializerTimbreFiscalDigital =
                                    new XmlSerializer(typeof(TimbreFiscalDigital40));
                                using (StringReader sr =
                                    new StringReader(element.OuterXml))
                                {
                                    comprobante.TimbreFiscalDigital =
                                        (TimbreFiscalDigital40)serializerTimbreFiscalDigital
                                            .Deserialize(sr);
                                }
                            }
                        }
                    }

                    #endregion

                    string basePath = AppDomain.CurrentDomain.BaseDirectory + "/";
                    string path = basePath + "myHtml.html";

                    string plantilla = basePath + "Plantillas\\Factura33.html";

                    string htmlTextStr = getStringOfFile(plantilla);

                    string result = "";

                    result = Razor.Parse(htmlTextStr, comprobante);

                    File.WriteAllText(path, result);

                    string path2 = basePath + "wkhtmltopdf\\wkhtmltopdf";
                    ProcessStartInfo pstartInfo = new ProcessStartInfo();
                    pstartInfo.UseShellExecute = false;
                    pstartInfo.FileName = path2;

                    var filename = comprobante.TimbreFiscalDigital.UUID + ".pdf";
                    pstartInfo.Arguments = $"myHtml.html {filename}";
                    using (Process p = Process.Start(pstartInfo))
                    {
                        p.WaitForExit();
                    }

                    Utils.abrirArchivo(basePath + filename);

                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Ocurrió un error feo " + e.Message, this.Text);
            }

        }
        private void facturar(string rutaXml)
        {
            string serialCsd, rfc, noCertificado, sello;

            string rutaCer =
                "C:\\datosPrueba\\facturalo\\pruebas\\CSD_EKU9003173C9.cer";

            SelloDigital.leerCER(rutaCer, out rfc, out serialCsd,
                out sello, out noCertificado);

            Comprobante40 comprobante = new Comprobante40();

            comprobante.Version = "3.3";
            comprobante.Serie = "SC";
            comprobante.Folio = "6";
            comprobante.Fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            comprobante.FormaPago = "99";
            comprobante.NoCertificado = noCertificado;
            comprobante.SubTotal = new decimal(10);
            comprobante.Descuento = 1;
            comprobante.Moneda = "MXN";
            comprobante.Total = new decimal(9);
            comprobante.TipoDeComprobante = "I";
            comprobante.MetodoPago = "PUE";
            comprobante.LugarExpedicion = "26015";

            ComprobanteEmisor40 emisor = new ComprobanteEmisor40();
            emisor.idEmisor = int.Parse(txtRfcEmisor.Tag.ToString());
            emisor.Rfc = "EKU9003173C9";
            emisor.Nombre = "ESCUELA KEMPER URGATE";
            emisor.RegimenFiscal = "601";

            ComprobanteReceptor40 receptor = new ComprobanteReceptor40();
            receptor.Rfc = "XAXX010101000";
            receptor.Nombre = "Pruebas pruebas SA. de CV.";
            receptor.UsoCFDI = "P01";

            comprobante.Emisor = emisor;
            comprobante.Receptor = receptor;

            List<ComprobanteConcepto40> conceptos = new List<ComprobanteConcepto40>();
            ComprobanteConcepto40 conceptoTmp = null;

            conceptoTmp = new ComprobanteConcepto40();
            conceptoTmp.Importe = new decimal(10);
            conceptoTmp.ClaveProdServ = "30111601";
            conceptoTmp.Cantidad = 1;
            conceptoTmp.ClaveUnidad = "C81";
            conceptoTmp.Unidad = "H87";
            conceptoTmp.Descripcion = "Un bulto de cemento";
            conceptoTmp.ValorUnitario = new decimal(10);
            conceptoTmp.Descuento = 1;
            conceptos.Add(conceptoTmp);

            comprobante.Conceptos = conceptos.ToArray();

            try
            {
                bool prueba = true;

                if (prueba)
                {
                    #region Respuesta de timbrado

                    Comprobante40 comprobanteTimbrado;
                    XmlSerializer serializer = new XmlSerializer(typeof(Comprobante40));
                    using (StreamReader reader = new StreamReader(rutaXml))
                    {
                        comprobanteTimbrado =
                            (Comprobante40)serializer.Deserialize(reader);
                        foreach (XmlElement element in comprobanteTimbrado.Complemento.Any)
                        {
                            if (element.Name.Contains("TimbreFiscalDigital"))
                            {
                                XmlSerializer serializerTimbreFiscalDigital =
                                    new XmlSerializer(typeof(TimbreFiscalDigital40));
                                using (StringReader sr =
                                    new StringReader(element.OuterXml))
                                {
                                    comprobanteTimbrado.TimbreFiscalDigital =
                                        (TimbreFiscalDigital40)serializerTimbreFiscalDigital
                                            .Deserialize(sr);
                                }
                            }
                        }
                    }

                    #endregion

                    string basePath = AppDomain.CurrentDomain.BaseDirectory + "/";
                    string path = basePath + "myHtml.html";

                    string plantilla = basePath + "Plantillas\\Factura33.html";

                    string htmlTextStr = getStringOfFile(plantilla);

                    string result = "";

                    result = Razor.Parse(htmlTextStr, comprobanteTimbrado);

                    File.WriteAllText(path, result);

                    string path2 = basePath + "wkhtmltopdf\\wkhtmltopdf";
                    ProcessStartInfo pstartInfo = new ProcessStartInfo();
                    pstartInfo.UseShellExecute = false;
                    pstartInfo.FileName = path2;

                    var filename = comprobanteTimbrado.TimbreFiscalDigital.UUID + ".pdf";
                    pstartInfo.Arguments = string.Format("{0} {1}", "myHtml.html", filename);

                    using (Process p = Process.Start(pstartInfo))
                    {
                        p.WaitForExit();
                    }

                    File.Delete(path);
                    Utils.abrirArchivo(basePath + filename);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Ocurrió un error " + e.Message, this.Text);
            }

        }
        /// <summary>
        /// Reads a whole template file. A missing file throws, which inside facturar lands in its
        /// catch.
        /// </summary>
        private static string getStringOfFile(string pathFile)
        {
            string readText = System.IO.File.ReadAllText(pathFile);
            return readText;
        }
        private void frmFacturacion_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Binds every catalog combo, loads the issuer for the current branch and, when a pending
        /// comprobante is given, restores and locks its values. DisplayMember and ValueMember are
        /// set before DataSource so the binding uses them from the start. Later code that sets
        /// SelectedValue to stored codes depends on these ValueMembers.
        /// </summary>
        private void cargarCatalogos(Comprobante40 comprobante)
        {
            cboVersion.DataSource = Listas.versionCFDI();
            cboTipoComprobante.DisplayMember = "descripcion";
            cboTipoComprobante.ValueMember = "tipoDeComprobante";
            cboTipoComprobante.DataSource = catalogosFacturacionModelo.catalogoTipoComprobante(false);
            // "I" is selected only when the catalog returned items.
            if (cboTipoComprobante.Items.Count > 0)
            {
                cboTipoComprobante.SelectedValue = "I";
            }
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.ValueMember = "formaPago";
            cboFormaPago.DataSource = catalogosFacturacionModelo.catalogoFormaPago(false);
            cboMetodoPago.DisplayMember = "descripcion";
            cboMetodoPago.ValueMember = "metodoPago";
            cboMetodoPago.DataSource = catalogosFacturacionModelo.catalogoMetodoPago(false);
            cboMoneda.DisplayMember = "descripcion";
            cboMoneda.ValueMember = "moneda";
            cboMoneda.DataSource = catalogosFacturacionModelo.catalogoMoneda(false);
            cboRegimenFiscalEmisor.DisplayMember = "descripcion";
            cboRegimenFiscalEmisor.ValueMember = "regimenFiscal";
            cboRegimenFiscalEmisor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(false);
            cboRegimenFiscalReceptor.DisplayMember = "descripcion";
            cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
            cboRegimenFiscalReceptor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(false);
            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(false);
            cboExportacion.DisplayMember = "descripcion";
            cboExportacion.ValueMember = "claveExportacion";
            cboExportacion.DataSource = catalogosFacturacionModelo.catalogoExportacion(true);

            txtFecha.Text = DateTime.Now.ToShortDateString();
            // The issuer is chosen by the logged-in user's current branch, and it sets the issue
            // place, version, series, RFC and name shown on the form.
            emisorComprobante = catalogosFacturacionModelo.emisorCfdi(UsuarioLoginCache.sucursalActual.idSucursal);
            if (emisorComprobante != null)
            {
                // The id is kept as a string in the Tag; facturar parses it back and treats 0 as
                // missing.
                txtRfcEmisor.Tag = emisorComprobante.idEmisor.ToString();
                txtLugarExpedicionCp.Text = emisorComprobante.lugarExpedicionCp;
                txtLugarExpedicion.Text = emisorComprobante.lugarExpedicion;
                cboVersion.Text = emisorComprobante.version;
                txtSerie.Text = emisorComprobante.serie;
                txtRfcEmisor.Text = emisorComprobante.rfc;
                txtNombreEmisor.Text = emisorComprobante.nombre;
            }
            else
            {
                Mensajes.alert("No se pudo cargar la información del Emisor, favor de validar o reportarlo.", this.Text);
                // inicializar later recomputes this flag from emisorComprobante, with the same
                // result when the issuer is null.
                btnFacturar.Enabled = false;
            }

            // A pending NOGENERADO comprobante overrides the issuer defaults and locks type,
            // payment form, method and currency. It also sets existeDocumentoFallido, so facturar
            // updates the stored record and keeps its folio.
            if (comprobante != null)
            {
                existeDocumentoFallido = true;
                cboVersion.Text = comprobante.Version;
                cboTipoComprobante.SelectedValue = comprobante.TipoDeComprobante;
                cboTipoComprobante.Enabled = false;
                cboFormaPago.SelectedValue = comprobante.FormaPago;
                cboFormaPago.Enabled = false;
                cboMetodoPago.SelectedValue = comprobante.MetodoPago;
                cboMetodoPago.Enabled = false;
                cboMoneda.Text = comprobante.Moneda;
                cboMoneda.Enabled = false;
                txtLugarExpedicionCp.Text = comprobante.LugarExpedicion;
                txtSerie.Text = comprobante.Serie;
                txtFolio.Text = comprobante.Folio;
                cboUsoCfdi.SelectedValue = comprobante.Receptor.UsoCFDI;
                cboExportacion.SelectedValue = comprobante.Exportacion;
            }
        }

        #region Acciones Botones

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the setup checks first, and shows the wait cursor only around the synchronous
        /// facturar call.
        /// </summary>
        private void btnFacturar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            facturar();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Collects every problem into one message instead of stopping at the first. An export
        /// value of "00" is rejected. The finished-files folder, .cer file and .key file must be
        /// non-blank and exist, and the key password and stamping URL must be non-blank.
        /// emisorComprobante is used without a null check, which relies on Generar being disabled
        /// when no issuer loaded.
        /// </summary>
        private bool validaciones()
        {
            bool resultado = true;
            StringBuilder mensaje = new StringBuilder();
            if (cboExportacion.SelectedValue.ToString().Equals("00"))
            {
                mensaje.Append($"Un valor de exportación.\n");
            }
            if (emisorComprobante.rutaComprobantes.Trim().Length == 0 || !Directory.Exists(emisorComprobante.rutaComprobantes))
            {
                mensaje.Append($"No se ha especificado una ruta para los comprobantes válida.\n");
            }
            if (emisorComprobante.rutaCsdCer.Trim().Length == 0 || !File.Exists(emisorComprobante.rutaCsdCer))
            {
                mensaje.Append($"La ruta especificada para el archivo .cer del CSD.\n");
            }
            if (emisorComprobante.rutaCsdKey.Trim().Length == 0 || !File.Exists(emisorComprobante.rutaCsdKey))
            {
                mensaje.Append($"La ruta especificada para el archivo .key del CSD.\n");
            }
            if (emisorComprobante.clavePrivada.Trim().Length == 0)
            {
                mensaje.Append($"No se ha especificado una clave privada para el CSD.\n");
            }
            if (emisorComprobante.urlServicio.Trim().Length == 0)
            {
                mensaje.Append($"No se ha especificado la url del servicio de Timbrado.\n");
            }

            // Any collected text shows the list and returns false, so facturar is not called.
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show($"Favor de validar o reportar lo siguiente:\n\n{mensaje.ToString()}", this.Text);
                resultado = false;
            }

            return resultado;

        }
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            enviarCorreo();
        }
        /// <summary>
        /// Requires loaded mail settings and a non-blank client address before looking for the
        /// remision's stored comprobantes. The list is fetched only if it has not been loaded yet.
        /// </summary>
        private void enviarCorreo()
        {
            if (configuracionCorreo == null)
            {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '001'.", this.Text);
                return;
            }

            if (txtCorreo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar un correo válido para el cliente.", this.Text);
                return;
            }

            if (comprobantesRemision == null)
            {
                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.REMISION ? remision.idRemision : ticket.idTicket, tipoElemento);
            }
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                List<string> archivosEnviar = new List<string>();
                foreach (string comprobanteRemision in comprobantesRemision)
                {
                    archivosEnviar.Add($"{emisorComprobante.rutaComprobantes}{comprobanteRemision}.xml");
                    archivosEnviar.Add($"{emisorComprobante.rutaComprobantes}{comprobanteRemision}.pdf");
                }
            }
            else
            {
                Mensajes.alert("No se encontraron archivos para enviar.", this.Text);
            }
        }
        /// <summary>
        /// Loads the stored comprobante names if needed, then opens frmDocumentosRemision with the
        /// remision's consecutivo, those names, the client's addresses and this form as owner. With
        /// none stored, it only shows a message.
        /// </summary>
        private void btnComprobantes_Click(object sender, EventArgs e)
        {
            if (comprobantesRemision == null)
            {
                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.REMISION ? remision.idRemision : ticket.idTicket, tipoElemento);
            }
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                frmDocumentosRemision frmDoc = new frmDocumentosRemision();
                frmDoc.inicializar(remision.consecutivo, comprobantesRemision, txtCorreo.Text.Trim(), this);
            }
            else
            {
                Mensajes.alert("No se encontraron archivos para enviar.", this.Text);
            }
        }

        #endregion

        private void probarGenerarPDF(string pathXml)
        {
            string pathFile = @"\\servidor.example\sistemaCliente\cfdi\";

            try
            {
                Comprobante40 comprobante;
                XmlSerializer serializer = new XmlSerializer(typeof(Comprobante40));
                using (StreamReader reader = new StreamReader(pathXml))
                {
                    comprobante = (Comprobante40)serializer.Deserialize(reader);

                    foreach (XmlElement element in comprobante.Complemento.Any)
                    {
                        if (element.Name.Contains("TimbreFiscalDigital"))
                        {
                            XmlSerializer serializerTimbreFiscalDigital = new XmlSerializer(typeof(TimbreFiscalDigital40));
                            using (StringReader sr = new StringReader(element.OuterXml))
                            {
                                comprobante.TimbreFiscalDigital = (TimbreFiscalDigital40)serializerTimbreFiscalDigital.Deserialize(sr);
                            }
                        }
                    }
                }

                CfdiDatosExtras extras = new CfdiDatosExtras();
                extras.tipoComprobante = cboTipoComprobante.Text;
                extras.regimenFiscalEmisor = cboRegimenFiscalEmisor.Text;
                extras.formaPagoComprobante = cboFormaPago.Text;
                extras.metodoPagoComprobante = cboMetodoPago.Text;
                extras.moneda = cboMoneda.Text;
                extras.usoCfdiReceptor = cboUsoCfdi.Text;
                extras.domicilioReceptor = txtDireccion.Text;

                comprobante.extras = extras;

                var filename = comprobante.TimbreFiscalDigital.UUID + ".pdf";
                if (File.Exists(pathFile + filename))
                {
                    File.Delete(pathFile + filename);
                }

                string pathHtmlCFDI = rutaBase + "_prueba_.html"; // ruta a donde si guardará el archivo que se genera
                string plantilla = rutaBase + "Plantillas\\Factura40.html"; // ruta del archivo donde se encuentra la url de formato html del comprobante

                string htmlTextStr = getStringOfFile(plantilla);
                string result = "";

                result = Razor.Parse(htmlTextStr, comprobante);
                File.WriteAllText(pathHtmlCFDI, result);

                string path = rutaBase + "wkhtmltopdf\\wkhtmltopdf";
                ProcessStartInfo pstartInfo = new ProcessStartInfo();
                pstartInfo.UseShellExecute = false;
                pstartInfo.FileName = path;
                pstartInfo.Arguments = string.Format("{0} {1}", "_prueba_.html", filename);
                using (Process p = Process.Start(pstartInfo))
                {
                    p.WaitForExit();
                }

                File.Delete(pathHtmlCFDI);
                File.Move(pathXml, pathFile + comprobante.TimbreFiscalDigital.UUID + ".xml");
                File.Move(rutaBase + filename, pathFile + filename);
                Utils.abrirArchivo(pathFile + filename);
            }
            catch (Exception e)
            {
                Mensajes.alert($"Error al imprimir el html\nERROR:{e.Message}\nINNER EXCEPCION:{e.InnerException}", this.Text);
            }

        }

        #endregion
    }
}
