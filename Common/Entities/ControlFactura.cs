/*
 * Request for an invoicing run. It holds the codigoFacturacion, the ConfiguracionContpaqi to use,
 * the ProcesoControlFactura step, and the elements and sections to bill.
 */
using System;
using System.Collections.Generic;
using Common.Contpaqi;
using Common.ValueObjects;

namespace Common.Entities
{
    public class ControlFactura
    {
        public string codigoFacturacion { get; set; }
        public ConfiguracionContpaqi configuracion { get; set; }
        public ProcesoControlFactura proceso { get; set; }
        public List<SeccionFactura> secciones { get; set; }
        public List<ControlFacturaElemento> elementos { get; set; }
        public TipoElemento tipoElemento { get; set; }
        public string usuarioCreacion { get; set; }
        public DateTime fechaCreacion { get; set; }
        /// <summary>
        /// soloGuardar and omitirMensajes are flags passed on to whatever processes this request.
        /// This class does not act on them.
        /// </summary>
        public bool soloGuardar { get; set; }
        public bool omitirMensajes { get; set; }
        public long idSucursalDestinoProceso { get; set; }
    }
}
