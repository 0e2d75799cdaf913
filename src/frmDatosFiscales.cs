/*
 * Shows a modal dialog for one tax-data record and saves it. The record comes either by its own id
 * or through a client id, with editing and saving allowed only when the caller says so. Both
 * inicializar overloads call cargar, which binds the regime, CFDI-use and state catalogs, then
 * either fills the controls from the record or keeps a fresh one. cargar then shows the form
 * modally. btnGuardar_Click validates the fields, copies them back into that same object, stamps
 * the audit fields and stores it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Adds or edits one tax-data record (RFC, name, regime, CFDI use, address, e-mail): by its id
    /// (0 = a new one), or the first record of a client, read-only unless the caller allows saving.
    /// </summary>
    public partial class frmDatosFiscales : Form
    {
        /// <summary>
        /// Shared by load, the RFC-duplicate check and save, so every query in the dialog goes
        /// through one instance.
        /// </summary>
        private ClienteModelo clienteModelo = new ClienteModelo();
        private CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        /// <summary>
        /// The record being edited; cargar always sets it, so btnGuardar_Click relies on
        /// inicializar having run first.
        /// </summary>
        private DatosFiscales datosFiscales = null;

        public frmDatosFiscales()
        {
            InitializeComponent();
        }

        public void inicializar(long idDatosFiscales, IWin32Window owner)
        {
            // Any id of 0 or less skips the lookup and passes null, so the dialog opens empty as a
            // new record with idCliente 0.
            cargar(idDatosFiscales > 0 ? clienteModelo.obtenerDatosFiscales(0, idDatosFiscales, true) : null, 0);
            ShowDialog(owner);
        }

        public void inicializar(long idCliente, bool permiteEditarGuardar, IWin32Window owner)
        {
            // Looks up through the client instead of the record id; if nothing comes back, cargar
            // still keeps the client id on the new record.
            cargar(clienteModelo.obtenerDatosFiscales(idCliente, 0, false), idCliente);
            // Disabling the panel together with hiding the save button makes the dialog read-only,
            // so no edits are possible with no way to keep them.
            panelDatos.Enabled = permiteEditarGuardar;
            btnGuardar.Visible = permiteEditarGuardar;
            ShowDialog(owner);
        }

        private void cargar(DatosFiscales datos, long idCliente)
        {
            cboRegimenFiscal.DisplayMember = "descripcion";
            cboRegimenFiscal.ValueMember = "regimenFiscal";
            cboRegimenFiscal.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(true);
            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(true);
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = new EstadoModelo().catalogo(1, true).ToList();

            // A new record carries the client id so the later save links it. The early return
            // leaves every control at its catalog default.
            datosFiscales = datos ?? new DatosFiscales { idCliente = idCliente };
            if (datos == null)
            {
                return;
            }
            txtRfc.Text = datos.rfc;
            txtNombreRazonSocial.Text = datos.nombreRazonSocial;
            // Null text values become an empty key, and null state or municipality become -1, so
            // the lookup uses a value the catalogs are not expected to hold.
            cboRegimenFiscal.SelectedValue = datos.regimenFiscal ?? "";
            cboUsoCfdi.SelectedValue = datos.usoCfdi ?? "";
            // The state is set before the municipality because cboEstado_SelectedIndexChanged
            // rebinds cboMunicipio to that state's list, which would drop a municipality chosen
            // earlier.
            cboEstado.SelectedValue = datos.estado?.idEstado ?? -1;
            cboMunicipio.SelectedValue = datos.municipio?.idMunicipio ?? -1;
            txtCodigoPostal.Text = datos.codigoPostal;
            txtColonia.Text = datos.colonia;
            txtCalle.Text = datos.calle;
            txtNumeroExterior.Text = datos.numeroExterior;
            txtNumeroInterior.Text = datos.numeroInterior;
            txtTelefono.Text = datos.telefono;
            txtCorreo.Text = datos.correo;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Only the municipality is tested for the location; since its list comes from the
            // chosen state, a municipality id above 0 implies a state.
            if (txtRfc.Text.Trim().Length == 0 || txtNombreRazonSocial.Text.Trim().Length == 0 || (int)cboMunicipio.SelectedValue <= 0)
            {
                Mensajes.alert("Favor de especificar el RFC, la razón social, el estado y el municipio.", Text);
                return;
            }
            // Passes the record's own id, 0 for a new one, so the check can tell this record from
            // another that already holds the RFC.
            if (clienteModelo.validarRfcExistente(txtRfc.Text.Trim(), (int)datosFiscales.idDatosFiscales))
            {
                Mensajes.alert("El RFC " + txtRfc.Text.Trim() + " ya está registrado.", Text);
                return;
            }
            // The e-mail is optional: only non-blank text is validated.
            if (txtCorreo.Text.Trim().Length > 0 && !Utils.IsMailValid(txtCorreo.Text.Trim()))
            {
                Mensajes.alert("Favor de especificar un correo válido.", Text);
                return;
            }
            datosFiscales.rfc = txtRfc.Text.Trim().ToUpper();
            datosFiscales.nombreRazonSocial = txtNombreRazonSocial.Text.Trim();
            datosFiscales.regimenFiscal = cboRegimenFiscal.SelectedValue?.ToString();
            datosFiscales.usoCfdi = cboUsoCfdi.SelectedValue?.ToString();
            datosFiscales.estado = new Estado { idEstado = (int)cboEstado.SelectedValue };
            datosFiscales.municipio = new Municipio { idMunicipio = (int)cboMunicipio.SelectedValue };
            datosFiscales.codigoPostal = txtCodigoPostal.Text.Trim();
            datosFiscales.colonia = txtColonia.Text.Trim();
            datosFiscales.calle = txtCalle.Text.Trim();
            datosFiscales.numeroExterior = txtNumeroExterior.Text.Trim();
            datosFiscales.numeroInterior = txtNumeroInterior.Text.Trim();
            datosFiscales.telefono = txtTelefono.Text.Trim();
            datosFiscales.correo = txtCorreo.Text.Trim();
            // Creation user and time are stamped only while the id is still 0, so edits keep the
            // original creator.
            if (datosFiscales.idDatosFiscales == 0)
            {
                datosFiscales.usuarioCreacion = UsuarioLoginCache.username;
                datosFiscales.fechaCreacion = DateTime.Now;
            }
            datosFiscales.usuarioModificacion = UsuarioLoginCache.username;
            datosFiscales.fechaModificacion = DateTime.Now;
            // Storing the returned id means a repeated save of this object is treated as an edit,
            // not a second creation.
            datosFiscales.idDatosFiscales = clienteModelo.guardarDatosFiscales(datosFiscales);
            Mensajes.alert("Los datos fiscales se guardaron correctamente.", Text);
            Close();
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            // Runs each time the state changes, replacing the municipality list and its selection
            // with those of the new state.
            cboMunicipio.DataSource = new MunicipioModelo().catalogo((int)cboEstado.SelectedValue, true).ToList();
        }

        private void frmDatosFiscales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
