/*
 * Working record for one document tied to a source element, which is named by elemento,
 * idElemento, consecutivoElemento and sucursalElemento. It holds the customer's DatosFiscales and
 * the payment and CFDI settings, and the content to bill comes either as productos or split into
 * secciones. Flags such as documentosGenerados, timbrado, elementoPagado and elementoCancelado
 * record state. It has no logic, so keeping these fields consistent is up to the code that fills
 * it.
 */
using System;
using System.Collections.Generic;
using Common.Entities;
using Common.ValueObjects;
using Common.Views;

namespace Common.Contpaqi
{
    public class Documento
    {
        public string codigoConcepto { get; set; }
        public int consecutivoElemento { get; set; }
        public string correoGenerico { get; set; }
        public DatosFiscales datosFiscales { get; set; }
        /// <summary>
        /// soloGuardar here has a same-named counterpart on ControlFactura. This class copies
        /// nothing between the two.
        /// </summary>
        public bool documentosGenerados { get; set; }
        public TipoElemento elemento { get; set; }
        public bool elementoCancelado { get; set; }
        public bool elementoPagado { get; set; }
        /// <summary>
        /// elementos lists ElementoFactura entries, each with its own esPrincipal flag, so one
        /// document can cover several source elements.
        /// </summary>
        public List<ElementoFactura> elementos { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaElemento { get; set; }
        public DateTime fechaModificacion { get; set; }
        public int folio { get; set; }
        public string formaPago { get; set; }
        public long idDocumentoContpaqi { get; set; }
        public long idElemento { get; set; }
        public int idEmpresaContpaq { get; set; }
        public long idSeccionFactura { get; set; }
        public long idSucursal { get; set; }
        public string mensaje { get; set; }
        public string metodoPago { get; set; }
        /// <summary>
        /// moneda and tipoCambio are ints, so an exchange rate with decimals cannot be stored here.
        /// </summary>
        public int moneda { get; set; }
        public double monto { get; set; }
        public bool nuevoProceso { get; set; }
        public int numeroSeccion { get; set; }
        public string observaciones { get; set; }
        public int parcialidades { get; set; }
        public List<ProductoVenta> productos { get; set; }
        public List<string> productosValidar { get; set; }
        public string razonSocialGenerica { get; set; }
        public string regimenFiscal { get; set; }
        public string rutaDocumentos { get; set; }
        /// <summary>
        /// seccionada, seccionadaLibre, numeroSeccion and idSeccionFactura describe how the
        /// document is split into sections. Nothing here checks them against the secciones list.
        /// </summary>
        public bool seccionada { get; set; }
        public bool seccionadaLibre { get; set; }
        public List<SeccionFactura> secciones { get; set; }
        public string serie { get; set; }
        public bool soloGuardar { get; set; }
        public long sucursalElemento { get; set; }
        public bool timbrado { get; set; }
        public int tipoCambio { get; set; }
        public string usoCfdi { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string usuarioTimbrado { get; set; }
    }
}
