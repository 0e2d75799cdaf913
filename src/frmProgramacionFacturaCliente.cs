/*
 * Schedules an invoice for a customer identified by RFC and a billing reference. On load the form
 * fills its catalog combos; country, state, municipality and city are chained through
 * SelectedIndexChanged handlers, and colonies are loaded from the postal code. Leaving the RFC box
 * looks up stored fiscal data and fills the form with it; datosFiscales stays null when nothing is
 * found. Programar first runs validaciones, which also derives idSucursal from the reference and
 * rejects references that are already scheduled. guardar then saves new fiscal data if needed and
 * registers the schedule. Success locks the panels until Nueva resets them.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.FacturacionCommon;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmProgramacionFacturaCliente : Form
    {
        /// <summary>
        /// Model used for fiscal data; the constructor creates it with a native connection type,
        /// like the other two models.
        /// </summary>
        private ClienteModelo clienteModelo;
        /// <summary>
        /// Fiscal record for the current RFC. It is null when the lookup found nothing or the form
        /// was cleared, which tells guardar to create and save a new one first.
        /// </summary>
        private DatosFiscales datosFiscales;
        private CatalogosFacturacionModelo catalogosFacturacionModelo;
        private CFDIComprobanteModelo cFDIComprobanteModelo;
        /// <summary>
        /// Scratch outputs for TryParse calls; validacionInt is also read back to derive
        /// idSucursal.
        /// </summary>
        private CodigoFactura codigoFactura;        
        /// <summary>
        /// Holds the schedule last sent to registerProgramacionFactura, replaced by the object that
        /// call returns.
        /// </summary>
        private ProgramacionFactura programacionFactura;
        private bool datoExistente;
        private int validacionInt;
        private double validacionDouble;
        /// <summary>
        /// Branch id derived from the reference's first section in validaciones; guardar copies it
        /// into the schedule, so validation must run first.
        /// </summary>
        private long idSucursal;

        public frmProgramacionFacturaCliente()
        {
            clienteModelo = new ClienteModelo() { tipoConexion=TipoConexion.Nativo };
            datosFiscales = null;
            catalogosFacturacionModelo = new CatalogosFacturacionModelo() { tipoConexion = TipoConexion.Nativo };
            cFDIComprobanteModelo = new CFDIComprobanteModelo() { tipoConexion = TipoConexion.Nativo };
            codigoFactura = null;
            programacionFactura = null;
            datoExistente = false;
            validacionInt= 0;
            validacionDouble=0;
            idSucursal=0;
            // Fields are set before InitializeComponent, which wires the Load and
            // SelectedIndexChanged handlers that use the models.
            InitializeComponent();
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            // validaciones reports every problem itself, and it also computes idSucursal, which
            // guardar needs.
            if (!validaciones())
            {
                return;
            }
            guardar();           
           
        }

        /// <summary>
        /// Persists fiscal data when none is loaded, then builds and registers the schedule from
        /// the form values.
        /// </summary>
        private void guardar()
        {
            //Si no hay datos guardados, entonces deberá guardarse
            if(datosFiscales == null)
            {
                // New record: idCliente is 0, and every address and CFDI value comes from the
                // validated combos and text boxes.
                datosFiscales = new DatosFiscales();
                datosFiscales.usuarioCreacion = UsuarioLoginCache.username;
                datosFiscales.fechaCreacion= DateTime.Now;
                datosFiscales.idCliente = 0;
                datosFiscales.usuarioModificacion = UsuarioLoginCache.username;
                datosFiscales.fechaModificacion = DateTime.Now;
                datosFiscales.nombreRazonSocial = txtNombreRazonSocial.Text.Trim().ToUpper();
                datosFiscales.rfc = txtRfc.Text.Trim().ToUpper();
                // int.Parse is reached only after validation has rejected null or "-1" selections,
                // so the selected values are numeric ids.
                datosFiscales.pais = new Pais() { idPais = int.Parse(cboPais.SelectedValue.ToString()), descripcion = cboPais.Text };
                datosFiscales.estado = new Estado() { idEstado = int.Parse(cboEstado.SelectedValue.ToString()), descripcion = cboEstado.Text };
                datosFiscales.municipio = new Municipio() { idMunicipio = int.Parse(cboMunicipio.SelectedValue.ToString()), descripcion = cboMunicipio.Text };
                datosFiscales.ciudad = new Ciudad() { idCiudad= int.Parse(cboCiudad.SelectedValue.ToString()), descripcion=cboCiudad.Text };
                // Colonia combo binds value and display to the same description, so the colony is
                // stored as its text.
                datosFiscales.colonia = cboColonia.SelectedValue.ToString();
                datosFiscales.codigoPostal = txtCodigoPostal.Text.Trim();
                datosFiscales.calle = txtCalle.Text.Trim();
                datosFiscales.numeroExterior = txtNumeroExterior.Text.Trim();
                datosFiscales.numeroInterior = txtNumeroInterior.Text.Trim();
                datosFiscales.telefono = txtTelefono.Text.Trim();
                datosFiscales.correo = txtCorreo.Text.Trim().ToLower();
                datosFiscales.correo2 = txtCorreo2.Text.Trim().ToLower();
                datosFiscales.correo3 = txtCorreo3.Text.Trim().ToLower();
                datosFiscales.regimenFiscal = cboRegimenFiscalReceptor.SelectedValue.ToString();
                datosFiscales.usoCfdi = cboUsoCfdi.SelectedValue.ToString();               
                // Built before saving, using the id the new object carries at this point; an id
                // above zero would mark the movement as an edit.
                datosFiscales.movimientoSucursal = movimientoSucursalInicializar(datosFiscales.idDatosFiscales, datosFiscales.CODIGO_MODELO, "Datos Fiscales");

                // A returned id of 0 means failure; datosFiscales is reset to null so the next
                // click retries the insert instead of reusing an unsaved record.
                var idDatosFiscales = clienteModelo.guardarDatosFiscales(datosFiscales);
                if(idDatosFiscales == 0)
                {
                    Mensajes.alert("Los datos fiscales no se pudieron guardar.\nFavor de intentarlo nuevamente",this.Text);
                    datosFiscales = null;
                    return;
                }

                datosFiscales.idDatosFiscales=idDatosFiscales;
            }

            // When a record was loaded by RFC it is used as loaded: edits to its name, address or
            // email on the form are not written back here. Régimen, uso, payment and postal code
            // for the schedule do come from the form.
            programacionFactura = new ProgramacionFactura();
            programacionFactura.fechaCreacion = DateTime.Now;
            programacionFactura.usuarioCreacion = UsuarioLoginCache.username;
            // Validation guarantees a non-empty reference, so First() has a character. Example:
            // "r05-12345678901-0001" starts with "R" after ToUpper, giving Remision; any other
            // first letter gives Venta.
            programacionFactura.elemento= ((txtCodigoFacturacion.Text.Trim()).First()).ToString().ToUpper().Equals("R") ? TipoElemento.Remision: TipoElemento.Venta;
            programacionFactura.idElemento = 0;            
            programacionFactura.idDatosFiscales= datosFiscales.idDatosFiscales;
            // The schedule starts as Programado with zero attempts and email sending on.
            programacionFactura.estatus = EstatusCfdi.Programado;
            programacionFactura.idSucursal= idSucursal;
            programacionFactura.intentos = 0;
            programacionFactura.enviarCorreo = true;
            programacionFactura.regimenFiscal = cboRegimenFiscalReceptor.SelectedValue.ToString();
            programacionFactura.usoCfdi = cboUsoCfdi.SelectedValue.ToString();
            // cboMetodoPago is disabled in the designer, so this is whatever item the catalog
            // binding left selected.
            programacionFactura.metodoPago = cboMetodoPago.SelectedValue.ToString();
            programacionFactura.formaPago = cboFormaPago.SelectedValue.ToString();
            programacionFactura.codigoPostal = txtCodigoPostal.Text.Trim();
            programacionFactura.codigoFacturacion=txtCodigoFacturacion.Text.Trim();
            programacionFactura.moneda = 1;
            programacionFactura.programacionCliente = true;

            // The returned object replaces the local one; its estatus decides the outcome.
            programacionFactura= cFDIComprobanteModelo.registrarProgramacionFactura(programacionFactura);

            // Any status other than PendienteMasDatos counts as saved. The panels and the button
            // are then disabled so the same data cannot be scheduled twice, until btnNueva calls
            // limpiar(true).
            if (programacionFactura.estatus != EstatusCfdi.PendienteMasDatos)
            {
                btnProcesar.Enabled = false;
                Mensajes.alert("Programación guardada correctamente.", this.Text);
                panelDatosRazon.Enabled = false;
                panelDatosDireccion.Enabled = false;
                panelDatosCfdi.Enabled = false;

            }
            else
            {
                // The form stays editable so the user can retry; a saved datosFiscales is kept, so
                // a retry does not insert it again.
                Mensajes.alert("No se pudo guardar la programación. Favor de intentarlo nuevamente o reportarlo.", this.Text);
                
            }
        }

        /// <summary>
        /// Builds the movement record attached to a saved entity, stamped with the current user,
        /// the current time and the user's current branch as origin.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {

            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.Master;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            // codigoModelo arrives as text and must parse as an int, or this throws.
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;

            // Only ids above zero switch the movement to Edicion and change the description to
            // "Modificación de ..."; otherwise the type keeps the default that MovimientoSucursal
            // gives it.
            if (idEntidad > 0)
            {
                movimientoSucursal.tipoMovimiento = TipoMovimiento.Edicion;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }

            return movimientoSucursal;
        }



        /// <summary>
        /// Collects every missing or invalid field into one message instead of stopping at the
        /// first, and returns false if any were found.
        /// </summary>
        private bool validaciones()
        {
            bool validacion = true;
            StringBuilder messageErrors = new StringBuilder();

            //Datos de razón social
            if (txtRfc.Text.Trim().Length == 0) { messageErrors.Append("==>El RFC\n"); }
            // An RFC is accepted at 12 or 13 characters after trimming; the text box allows at
            // most 13.
            if (txtRfc.Text.Trim().Length > 0)
            {
                if (txtRfc.Text.Trim().Length < 12 || txtRfc.Text.Trim().Length > 13)
                {
                    messageErrors.Append("==>La longitud del RFC no es válida.\n");
                }
            }
            if (txtNombreRazonSocial.Text.Trim().Length == 0) { messageErrors.Append("==>La razón social\n"); }

            //Datos de direccion
            if (cboPais.SelectedValue == null || cboPais.SelectedValue.ToString().Equals("-1")) { messageErrors.Append("==>El Pais\n"); }
            if (cboEstado.SelectedValue == null || cboEstado.SelectedValue.ToString().Equals("-1")) { messageErrors.Append("==>El Estado\n"); }
            if (cboMunicipio.SelectedValue == null || cboMunicipio.SelectedValue.ToString().Equals("-1")) { messageErrors.Append("==>El Municipio\n"); }
            if (cboCiudad.SelectedValue == null || cboCiudad.SelectedValue.ToString().Equals("-1")) { messageErrors.Append("==>La Ciudad\n"); }
            // Colonia's placeholder is the text "SELECCIONE...", which cargarColonias selects
            // after every reload.
            if (cboColonia.SelectedValue == null || cboColonia.SelectedValue.ToString().Equals("SELECCIONE...")) { messageErrors.Append("==>La Colonia\n"); }
            if (txtCodigoPostal.Text.Trim().Length == 0) { messageErrors.Append("==>El Código Postal\n"); }
            if (txtCalle.Text.Trim().Length == 0) { messageErrors.Append("==>La Calle\n"); }
            if (txtNumeroExterior.Text.Trim().Length == 0) { messageErrors.Append("==>El Número Exterior\n"); }  
            // The first email is required; emails 2 and 3 are only checked when something was
            // typed.
            if (txtCorreo.Text.Trim().Length==0) { messageErrors.Append("==>El Correo\n"); }
            else
            {
                if (!Utils.IsMailValid(txtCorreo.Text.Trim()))
                {
                    messageErrors.Append("==>El Correo debe ser válido.\n");
                }
            }
            if(txtCorreo2.Text.Trim().Length > 0)
            {
                if (!Utils.IsMailValid(txtCorreo2.Text.Trim()))
                {
                    messageErrors.Append("==>El Correo 2 debe de ser válido\n");
                }
            }
            if (txtCorreo3.Text.Trim().Length > 0)
            {
                if (!Utils.IsMailValid(txtCorreo3.Text.Trim()))
                {
                    messageErrors.Append("==>El Correo 3 debe de ser válido\n");
                }
            }


            //Datos del Cfdi
            if (cboRegimenFiscalReceptor.SelectedValue == null || cboRegimenFiscalReceptor.SelectedValue.ToString().Equals("00")) { messageErrors.Append("==>El Régimen Fiscal\n"); }

            
            if (txtCodigoFacturacion.Text.Trim().Length == 0) { messageErrors.Append("==>La Referencia\n"); }
            else
            {
                // Expected shape is three dash-separated sections, e.g. "R05-12345678901-0001"; a
                // fourth dash or a missing one fails the count.
                var referenciaSplit = txtCodigoFacturacion.Text.Trim().Split('-');
                if(referenciaSplit.Count() != 3)
                {
                    messageErrors.Append("==>La referencia es incorrecta (Ej. XXX-XXXXXXXXXXX-XXXX)\n");
                }
                else
                {
                    // First section must be 3 characters whose last two parse as an int. For
                    // "R05", Substring(1) is "05", validacionInt becomes 5, and idSucursal becomes
                    // long.Parse("10005") = 10005; the leading zero is dropped.
                    if(referenciaSplit[0].Length != 3 || !int.TryParse(referenciaSplit[0].Substring(1), out validacionInt))
                    {
                        messageErrors.Append("==>Primer sección de referencia incorrecta (3 dígitos)\n");
                    }
                    else
                    {
                        idSucursal = long.Parse(string.Format("1000{0}", validacionInt));
                    }
                    // Sections two and three are checked only for length, not for digits.
                    if (referenciaSplit[1].Length != 11) { messageErrors.Append("==>Segunda sección de referencia incorrecta (11 dígitos)\n"); }
                    if (referenciaSplit[2].Length != 4) { messageErrors.Append("==>Tercer sección de referencia incorrecta (4 dígitos)\n"); }
                   
                    (bool existe, EstatusCfdi estatus) existeProgramacionAux = existeProgramacion();
                    if (existeProgramacionAux.existe)
                    {
                        messageErrors.Append($"==>La referencia ya tiene programación con estatus {existeProgramacionAux.estatus}\n");
                    }

                }
            }

            // "---" is the uso placeholder that limpiar restores.
            if (cboUsoCfdi.SelectedValue == null || cboUsoCfdi.SelectedValue.ToString().Equals("---")) { messageErrors.Append("==>Un uso default del Cfdi\n"); }


            if (messageErrors.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + messageErrors.ToString(), this.Text);
                validacion = false;
            }

            return validacion;
        }

        /// <summary>
        /// Looks up an existing schedule by the trimmed reference. The returned estatus is
        /// meaningful only when existe is true; otherwise it is just the initial Programado.
        /// </summary>
        private(bool existe, EstatusCfdi estatus) existeProgramacion()
        {
            bool existe = false;
            var estatus = EstatusCfdi.Programado;
            var programacionFacturaAux= cFDIComprobanteModelo.buscarProgramacionCodigoFactura(txtCodigoFacturacion.Text.Trim());
            if (programacionFacturaAux != null)
            {
                existe = true;
                estatus = programacionFacturaAux.estatus;
            }

            return (existe, estatus);
        }

        private void txtRfc_Leave(object sender, EventArgs e)
        {
            // The text is uppercased before the lookup, so the RFC is searched in upper case.
            txtRfc.Text = txtRfc.Text.ToUpper();
            if (datosFiscales != null)
            {
                // Clears the previously loaded record's fields but keeps the RFC and reference, so
                // stale data from another customer does not remain. This also nulls datosFiscales
                // and idSucursal.
                limpiar(false);
            }
            // Null here leaves the form blank for entry, and guardar will then create the record.
            datosFiscales = clienteModelo.obtenerDatosFiscales(0, 0, false, txtRfc.Text.Trim(), true);
            if (datosFiscales != null)
            {
                txtNombreRazonSocial.Text = datosFiscales.nombreRazonSocial.ToUpper();
                cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
                txtTelefono.Text = datosFiscales.telefono;
                txtCorreo.Text = datosFiscales.correo;
                txtCorreo2.Text = datosFiscales.correo2;
                txtCorreo3.Text = datosFiscales.correo3;
                // The postal code is set and colonies loaded before cboColonia.SelectedValue is
                // assigned below, so the stored colony exists in the list.
                if (datosFiscales.codigoPostal.Trim().Length > 0)
                {
                    txtCodigoPostal.Text = datosFiscales.codigoPostal;
                    cargarColonias();
                }
                txtCalle.Text = datosFiscales.calle.ToUpper();
                txtNumeroExterior.Text = datosFiscales.numeroExterior.ToUpper();
                txtNumeroInterior.Text = datosFiscales.numeroInterior.ToUpper(); ;
                // Estado is set before municipio and ciudad because its change handler rebinds
                // both lists; assigning them earlier would be overwritten.
                cboEstado.SelectedValue = datosFiscales.estado.idEstado;
                cboMunicipio.SelectedValue = datosFiscales.municipio.idMunicipio;
                cboCiudad.SelectedValue = datosFiscales.ciudad.idCiudad;
                cboColonia.SelectedValue = datosFiscales.colonia;
                cboUsoCfdi.SelectedValue = datosFiscales.usoCfdi;
                datoExistente = true;
            }
        }

        /// <summary>
        /// Restores every field to the placeholder values validaciones rejects. With true, it also
        /// re-enables the panels and button and clears the reference and RFC, starting a fresh
        /// entry.
        /// </summary>
        private void limpiar(bool limpiarPanelReferencia)
        {
            idSucursal = 0;
            datosFiscales = null;
            datoExistente = false;
            txtNombreRazonSocial.Text = "";
            cboRegimenFiscalReceptor.SelectedValue = "00";
            txtTelefono.Text = "";
            txtCorreo.Text = "";
            txtCorreo2.Text = "";
            txtCorreo3.Text = "";
            txtCodigoPostal.Text = "";
            txtCalle.Text = "";
            txtNumeroExterior.Text = "";
            txtNumeroInterior.Text = "";
            cboEstado.SelectedValue = -1;
            cboMunicipio.SelectedValue = -1;
            cboCiudad.SelectedValue = -1;
            cboColonia.SelectedValue = "SELECCIONE...";
            cboUsoCfdi.SelectedValue = "---";

            if (limpiarPanelReferencia)
            {
                panelDatosRazon.Enabled = true;
                panelDatosDireccion.Enabled = true;
                panelDatosCfdi.Enabled = true;
                txtCodigoFacturacion.Text = "";
                btnProcesar.Enabled = true;
                txtRfc.Text = "";
                txtRfc.Focus();
            }
        }

        /// <summary>
        /// Catalogs are loaded on Load, after InitializeComponent has wired the change handlers.
        /// </summary>
        private void frmProgramacionFacturaCliente_Load(object sender, EventArgs e)
        {
            cargarCatalogos();
        }

        private void cargarCatalogos()
        {
            // Paises goes first: its selection cascades into estados, municipios and ciudades
            // through the change handlers.
            cargarPaises();
            cargarRegimenFiscalReceptor();
            cargarUsoCfdi();
            cargarMetodoPago();
            cargarFormaPago();
        }

        //Nuevos por Cfdi4.0
        private void cargarMetodoPago()
        {
            cboMetodoPago.DisplayMember = "descripcion";
            cboMetodoPago.ValueMember = "metodoPago";
            cboMetodoPago.DataSource = catalogosFacturacionModelo.catalogoMetodoPago(false);
        }

        private void cargarFormaPago()
        {
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.ValueMember = "formaPago";
            cboFormaPago.DataSource = catalogosFacturacionModelo.catalogoFormaPago(false);
        }

        private void cargarPaises()
        {
            cboPais.ValueMember = "idPais";
            cboPais.DisplayMember = "descripcion";
            // ValueMember is set before DataSource so that SelectedValue is already an idPais when
            // binding fires the change handler. Country 1 is then preselected, and the combo is
            // disabled in the designer.
            cboPais.DataSource = new PaisModelo().catalogo(true, "Seleccione");
            cboPais.SelectedValue = 1;
        }

        private void cargarRegimenFiscalReceptor()
        {
            cboRegimenFiscalReceptor.DisplayMember = "descripcion";
            cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
            cboRegimenFiscalReceptor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(true);


            // With no régimen catalog the form cannot be validated or saved, so it alerts and
            // closes.
            if(cboRegimenFiscalReceptor.Items.Count == 0)
            {
                Mensajes.alert("No se pudo obtener el catalogo de Régimen Fiscal, favor de validar o intentar nuevamente.",this.Text);
                this.Close();
            }
        }      
        private void cargarUsoCfdi()
        {
            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(true);
        }

        private void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parsing relies on ValueMember having been set before binding; each country change
            // rebinds the states, which in turn rebinds municipios and ciudades.
            cargarEstados(int.Parse(cboPais.SelectedValue.ToString()));
            
        }

        private void cargarEstados(int idPais)
        {
            EstadoModelo estadoModelo = new EstadoModelo();
            var estados = estadoModelo.catalogo(idPais, true);
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = estados;
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both dependent lists are reloaded from the same state id, so changing the state
            // discards any previous municipality and city selection.
            cargarMunicipios(int.Parse(cboEstado.SelectedValue.ToString()));
            cargarCiudades(int.Parse(cboEstado.SelectedValue.ToString()));
        }

        private void cargarMunicipios(int idEstado)
        {
            MunicipioModelo municipioModelo = new MunicipioModelo();
            var municipios = municipioModelo.catalogo(idEstado, true);
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = municipios;
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void cargarCiudades(int idEstado)
        {
            CiudadModelo ciudadModelo = new CiudadModelo();
            var ciudades = ciudadModelo.catalogo(idEstado, true);
            cboCiudad.DisplayMember = "descripcion";
            cboCiudad.ValueMember = "idCiudad";
            cboCiudad.DataSource = ciudades;
        }

        private void txtCodigoPostal_Leave(object sender, EventArgs e)
        {
            // Colonies are loaded only when the text parses as an int, e.g. "06600" loads but "A1"
            // leaves the list unchanged. This reuses the shared validacionInt scratch field.
            if (int.TryParse(txtCodigoPostal.Text,out validacionInt))
            {
                cargarColonias();

            }
        }
        private void cargarColonias()
        {
            var colonias = catalogosFacturacionModelo.catalogoColoniasCodigoPostal(true, txtCodigoPostal.Text.Trim());
            cboColonia.DisplayMember = "descripcion";
            cboColonia.ValueMember = "descripcion";
            cboColonia.DataSource = colonias;
            // Selects the placeholder so the user must pick a colony explicitly, or validation
            // fails.
            cboColonia.SelectedValue = "SELECCIONE...";
        }

        private void txtReferencia_Leave(object sender, EventArgs e)
        {
            // Trimmed on leave so the reference the user sees matches what validation and lookup
            // use.
            txtCodigoFacturacion.Text = txtCodigoFacturacion.Text.Trim();
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            // Full reset, including unlocking the panels after a successful schedule.
            limpiar(true);
        }
    }
}
