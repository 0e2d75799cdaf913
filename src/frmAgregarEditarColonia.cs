/*
 * A modal dialog that creates a new colonia record or edits an existing one, and tells its caller
 * whether a save succeeded. inicializar loads the state, country and colonia-type lists, applies
 * the user's permission strings to field visibility and, for an existing id, fills the fields from
 * coloniaModelo before showing the dialog. Leaving the kilometres box looks up parameter, freight,
 * Sunday freight and cost per km for that distance. Saving runs validaciones, builds or updates
 * the Colonia entity with its zone and branch movement, persists it, writes an audit entry, sets
 * resultado and closes.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmAgregarEditarColonia : Form
    {
        /// <summary>
        /// Returned by inicializar after the dialog closes; only guardar sets it to true, after a
        /// successful save, so closing with Escape or the window button returns false.
        /// </summary>
        bool resultado = false;
        /// <summary>
        /// Shared out target of every TryParse in the Leave handlers; TryParse sets it to 0 on
        /// failure, and txtKilometros_Leave reads it afterwards to decide whether to look up
        /// parameters.
        /// </summary>
        private double validaCantidad;
        /// <summary>
        /// Stays null for a new record; guardar creates an entity when it is null and otherwise
        /// updates the loaded instance in place.
        /// </summary>
        private Colonia colonia = null;
        /// <summary>
        /// 0 means a new colonia; any other value is the id of the record being edited.
        /// </summary>
        long idColonia = 0;
        ColoniaModelo coloniaModelo = new ColoniaModelo();
        public frmAgregarEditarColonia()
        {
            InitializeComponent();
           
        }


        /// <summary>
        /// Blocks in ShowDialog until the form closes, then returns whether a save succeeded.
        /// </summary>
        public bool inicializar(long idColonia, string nombreColonia, IWin32Window owner)
        {
            // Must run before cargarInformacionColonia, whose SelectedValue and SelectedItem
            // assignments only take effect once the combo boxes have data sources.
            cargarCatalogos();
            this.idColonia = idColonia;
            lblCostoKilometro.Visible = UsuarioLoginCache.permisos.Contains("VEN_COL_VER_COSTOKM");
            txtCostoKilometro.Visible = UsuarioLoginCache.permisos.Contains("VEN_COL_VER_COSTOKM");
            // Hides the whole lower panel: kilometres, parameter, freight, type, zone and the
            // active checkbox.
            panelDatos.Visible = UsuarioLoginCache.permisos.Contains("VEN_COL_VER_CAMPOS");
            if (this.idColonia == 0)
            {
                this.Text = "Nueva Colonia";

            }
            else
            {
                this.Text = "Editar Colonia [" + nombreColonia + "]";

                cargarInformacionColonia();
            }
            this.ShowDialog(owner);
            return resultado;
        }
        //cargar la informacion de la colonia y poner la informacion en los txt para modificar informacion
        private void cargarInformacionColonia()
        {
            // If this returns null an alert is shown and colonia stays null, so a later save goes
            // through the new-entity branch of guardar.
            colonia = coloniaModelo.coloniaPorId(this.idColonia);
            if (colonia != null)
            {
                chkActivo.Checked = (colonia.estatus == EstatusEntidad.Activo);
                // The state is set before the municipality because a change of state index fires
                // cboEstado_SelectedIndexChanged, which rebinds cboMunicipio and would discard an
                // earlier municipality selection.
                cboEstado.SelectedValue = colonia.estado.idEstado;
                cboMunicipio.SelectedValue = colonia.municipio.idMunicipio;
                txtColonia.Text = colonia.descripcion;
                txtCodigoPostal.Text = colonia.codigoPostal;
                // Format "N" uses the current culture, for example 1234.5 becomes "1,234.50" under
                // an en-US culture; guardar reads it back with double.Parse under the same
                // culture.
                txtParametro.Text = colonia.parametro.ToString("N");
                txtFlete.Text = colonia.flete.ToString("N");
                txtFleteDomingo.Text = colonia.fleteDomingo.ToString("N");
                txtKilometros.Text = colonia.kilometros.ToString("N");
                txtCostoKilometro.Text = colonia.costoKm.ToString("N");
                // The list holds TipoColonia values, so the stored enum value matches an item
                // directly.
                cboTipoColonia.SelectedItem = colonia.tipo;
                // The zone is optional; the box stays empty when none is stored.
                if (colonia.zona != null)
                {
                    this.txtZona.Text = colonia.zona.zona;
                }
            }
            else
            {
                Mensajes.alert("No se pudo Obtener la informacion del cliente. Favor de intentar nuevamente", "Clientes");
            }
        }

        //carga los Combobox de estado, pais y tipo de colonia
        private void cargarCatalogos()
        {
            // Countries are bound separately by cargarPaises; the state list is always loaded for
            // country id 1 whatever cboPais shows.
            cargarEstados(1);
            cargarPaises();
            
      
            // Lists the TipoColonia values sorted by their numeric value, leaving out the one
            // equal to -1; for values -1, 0 and 1 the list shows 0 then 1.
            this.cboTipoColonia.DataSource = ((TipoColonia[])Enum.GetValues(typeof(TipoColonia))).OfType<TipoColonia>()
                .OrderBy(x => (int)x).Where(x => (int)x != -1).ToList();

        }

        private void cargarPaises()
        {
            cboPais.ValueMember = "idPais";
            cboPais.DisplayMember = "descripcion";

            cboPais.DataSource = Common.Utils.Listas.catalogoPais();
        }
        /// <summary>
        /// Binding the DataSource fires cboEstado_SelectedIndexChanged, which loads the
        /// municipalities of the first state; selecting the current branch's state then reloads
        /// them for that state.
        /// </summary>
        private void cargarEstados(int idPais)
        {
            EstadoModelo modelo = new EstadoModelo();

            IEnumerable<CatalogoEstado> resultado = modelo.catalogo(idPais, true);
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = resultado;
            if (UsuarioLoginCache.sucursalActual.estado != null)
                cboEstado.SelectedValue = UsuarioLoginCache.sucursalActual.estado.idEstado;
        }
        private void cargarMunicipios(int idEstado)
        {
            MunicipioModelo modelo = new MunicipioModelo();

            IEnumerable<CatalogoMunicipio> resultado = modelo.catalogo(idEstado, true);
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = resultado;
        }

        //Carga los municipios
        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the idEstado of the bound item, converted to text and parsed back
            // to int.
            cargarMunicipios(int.Parse(cboEstado.SelectedValue.ToString()));
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// validaciones shows its own message on failure, so nothing is saved and the dialog stays
        /// open.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (validaciones())
            {
              
                Cursor.Current = Cursors.WaitCursor;
                guardar();
                Cursor.Current = Cursors.Default;
            }

        }

        //Valida la informacion que debe de ser requerida
        private bool validaciones()
        {
            // Collects every missing item into one message instead of stopping at the first; an
            // entry whose value is -1 counts as nothing selected.
            bool resultado = true;
            StringBuilder sb = new StringBuilder();
            if (cboEstado.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>El Estado\n");
            }
            if (cboMunicipio.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>El Municipio\n");
            }

            if (txtColonia.Text.Trim().Length == 0)
            {
                sb.Append("==>El nombre de la " + lblColonia.Text + "\n");
            }
            if (txtCodigoPostal.Text.Trim().Length == 0)
            {
                sb.Append("==>Un " + lblCodigoPostal.Text + " válido" + "\n");
            }
            // The text has usually been reformatted by a Leave handler, so a grouped value such as
            // "1,234.50" is parsed under the same culture that produced it.
            if (double.Parse(txtParametro.Text) == 0)
            {
                sb.Append("==>Un parámentro mayor a Cero\n");
            }
            if (double.Parse(txtKilometros.Text) == 0)
            {
                sb.Append("==>Una distancia en KM mayor a Cero\n");
            }
            if (txtZona.Text.Trim().Length == 0)
            {
                sb.Append("==>Una zona\n");
            }

            if (sb.ToString().Trim().Length > 0)
            {
                if (sb.ToString().Trim().Length > 0)
                {
                    // The heading is inserted at the front only after all missing items have been
                    // appended.
                    sb.Insert(0, "***********Información  de la " + lblColonia.Text + "***********\n");
                    sb.Append("\n");
                }
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" +
                    sb.ToString(), "Registro de Colonias", MessageBoxButtons.OK);

                resultado = false;
            }


            return resultado;
        }


        // guarda la colonia
        private void guardar()
        {           
            // Creation user and date are set only for a new entity; an edit keeps the stored ones.
            if(colonia == null)
            {
                colonia = new Colonia();
                colonia.usuarioCreacion = UsuarioLoginCache.username;
                colonia.fechaCreacion = DateTime.Now;
            }
            colonia.estatus = chkActivo.Checked ? EstatusEntidad.Activo : EstatusEntidad.Inactivo;
            colonia.fechaModificacion = DateTime.Now;
            colonia.usuarioModificacion = UsuarioLoginCache.username;

            // Country, state and municipality are replaced by new objects that carry only their
            // ids.
            colonia.pais = new Pais
            {
                idPais = int.Parse(cboPais.SelectedValue.ToString())
            };

            colonia.estado = new Common.Entities.Estado
            {
                idEstado = int.Parse(cboEstado.SelectedValue.ToString())
            };
            colonia.municipio = new Municipio
            {
                idMunicipio = int.Parse(cboMunicipio.SelectedValue.ToString())
            };
            colonia.descripcion = txtColonia.Text.Trim();
            colonia.codigoPostal = txtCodigoPostal.Text.Trim();
            colonia.parametro = double.Parse(txtParametro.Text);
            colonia.flete = double.Parse(txtFlete.Text);
            colonia.fleteDomingo = double.Parse(txtFleteDomingo.Text);
            colonia.kilometros = double.Parse(txtKilometros.Text);
            colonia.costoKm = double.Parse(txtCostoKilometro.Text);
            // cboTipoColonia has no ValueMember, so SelectedValue returns the TipoColonia item
            // itself and the cast applies.
            colonia.tipo = (TipoColonia)cboTipoColonia.SelectedValue;

            // With no existing zone, one is created only when text was entered; for a new colonia
            // its idColonia is still 0 at this point.
            if(colonia.zona == null)
            {
                if (txtZona.Text.Trim().Length > 0)
                {
                    colonia.zona = new ZonaColonia
                    {
                        idColonia = colonia.idColonia,
                        idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                        zona = txtZona.Text.Trim()
                    };
                }
                

            }
            else
            {
                colonia.zona.zona = txtZona.Text.Trim();
            }
            // idColonia 0 gives a "Registro" movement, any positive id a "Modificación" movement.
            colonia.movimientoSucursal = this.movimientoSucursalInicializar(colonia.idColonia, colonia.CODIGO_MODELO, "Colonia");
            // A result of 0 or less leaves the dialog open with resultado false.
            long idGuardado = coloniaModelo.guardar(colonia);
            if (idGuardado > 0)
            {
                AuditoriaModelo auditoria = new AuditoriaModelo();
                // The audit text uses the display text of the fields, for example "Guardado de la
                // colonia Centro - <municipio>, parámetro:1.00, flete:50.00, domingo:60.00."
                auditoria.guardar(null, "Guardado de la colonia " + colonia.descripcion + " - " + cboMunicipio.Text + ", parámetro:" + txtParametro.Text + ", flete:" + txtFlete.Text + ", domingo:" + txtFleteDomingo.Text + ".", "");
                resultado = true;
                Close();
            }

        }

        // inicializa el movimiento de sucursal del registro
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            // Movements are always sent from the current branch; tipoMovimiento is set only for an
            // existing entity and otherwise keeps the property's default.
            MovimientoSucursal movimiento = new MovimientoSucursal();
            movimiento.modoMovimiento = ModoMovimiento.Envio;
            movimiento.fechaModificacion = DateTime.Now;
            movimiento.usuarioModificacion = UsuarioLoginCache.username;
            movimiento.usuarioCreacion = UsuarioLoginCache.username;
            movimiento.fechaCreacion = DateTime.Now;
            movimiento.descripcion = "Registro de " + descripcion;
            // codigoModelo arrives as a string and int.Parse throws a FormatException if it is not
            // numeric.
            movimiento.codigoModelo = int.Parse(codigoModelo);
            movimiento.idEntidad = idEntidad;
            movimiento.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            // With idEntidad 15 and descripcion "Colonia", the movement becomes a Modificacion
            // described as "Modificación de Colonia".
            if (idEntidad > 0)
            {
                movimiento.tipoMovimiento = TipoMovimiento.Modificacion;
                movimiento.descripcion = "Modificación de " + descripcion;
            }
            return movimiento;
        }

        //Validacion que solo se ingresen numeros en la caja de texto
        private void txtCodigoPostal_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(sender, e);
        }

        //validacion que solo se ingresen numero decimales en la caja de texto
        private void txtParametro_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        //validacion que solo se ingresen numero decimales en la caja de texto
        private void txtFlete_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        //validacion que solo se ingresen numero decimales en la caja de texto
        private void txtFleteDomingo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }


        /// <summary>
        /// Text that does not parse is reset to "0.00"; valid text is reformatted with "N", so
        /// "1500" becomes "1,500.00" under an en-US culture.
        /// </summary>
        private void txtFleteDomingo_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtFleteDomingo.Text.Trim(), out validaCantidad))
            {
                txtFleteDomingo.Text = "0.00";
            }
            else
            {
                txtFleteDomingo.Text = double.Parse(txtFleteDomingo.Text).ToString("N");
            }
        }

       

        private void txtParametro_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtParametro.Text.Trim(), out validaCantidad))
            {
                txtParametro.Text = "0.00";
            }
            else
            {
                txtParametro.Text = double.Parse(txtParametro.Text).ToString("N");
            }
        }

        private void txtFlete_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtFlete.Text.Trim(), out validaCantidad))
            {
                txtFlete.Text = "0.00";
            }
            else
            {
                txtFlete.Text = double.Parse(txtFlete.Text).ToString("N");
            }
        }

        /// <summary>
        /// KeyPreview is on for the form, so Escape closes it even while a child control has focus.
        /// </summary>
        private void frmAgregarEditarColonia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtKilometros_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }
        /// <summary>
        /// Reformats the distance, clears the four derived fields, then fills them from the
        /// parameters for that distance; the derived boxes other than kilometres are read-only, so
        /// this is the only way they get values.
        /// </summary>
        private void txtKilometros_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtKilometros.Text.Trim(), out validaCantidad))
            {
                txtKilometros.Text = "0.00";
            }
            else
            {
                txtKilometros.Text = double.Parse(txtKilometros.Text).ToString("N");
            }

            // Clearing first means a failed or null lookup leaves zeros rather than values from a
            // previous distance.
            txtParametro.Text = "0.00";
            txtFlete.Text = "0.00";
            txtFleteDomingo.Text = "0.00";
            txtCostoKilometro.Text = "0.00";
            // validaCantidad still holds the result of the TryParse above; "12.5" gives 12.5 and a
            // lookup, while unparsable text or zero gives 0 and the alert.
            if (validaCantidad > 0)
            {
                ParametroColonia parametro = coloniaModelo.parametrosColonia(validaCantidad);
                if (parametro == null)
                {                    
                    // With no matching configuration the derived fields stay "0.00" and no message
                    // is shown.
                    return;
                }
                txtParametro.Text = parametro.parametro.ToString("N2");
                txtFlete.Text = parametro.envio.ToString("N2");
                txtFleteDomingo.Text = parametro.envioDomingoFestivo.ToString("N2");
                txtCostoKilometro.Text = parametro.costoKM.ToString("N2");
            }
            else
            {

                Mensajes.alert("No se encontró configuración para los kilómetros especificados.\nfavor de validar", this.Text);
            }
        }

        /// <summary>
        /// This box is read-only, so the handler only normalises values that were set in code.
        /// </summary>
        private void txtCostoKilometro_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtCostoKilometro.Text.Trim(), out validaCantidad))
            {
                txtCostoKilometro.Text = "0.00";
            }
            else
            {
                txtCostoKilometro.Text = double.Parse(txtCostoKilometro.Text).ToString("N");
            }
        }
    }
}
