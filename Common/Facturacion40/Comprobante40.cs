/*
 * In-memory model of a CFDI 4.0 comprobante: emisor, receptor, concepts, taxes, complement and
 * stamp, with header values such as Serie, Folio, Fecha, currency and payment fields kept as
 * strings and money as decimal. It also carries the local fields idComprobante, idRemision,
 * estatus and extras.
 */
using Common.ValueObjects;

namespace Common.Facturacion40
{
    public class Comprobante40
    {
        public string Certificado { get; set; }
        public ComprobanteComplemento40 Complemento { get; set; }
        public ComprobanteConcepto40[] Conceptos { get; set; }
        public string Confirmacion { get; set; }
        /// <summary>
        /// SubTotal, Descuento and Total are stored independently; nothing here checks that Total
        /// equals SubTotal minus Descuento plus taxes.
        /// </summary>
        public decimal Descuento { get; set; }
        public ComprobanteEmisor40 Emisor { get; set; }
        public EstatusCfdi estatus { get; set; }
        public string Exportacion { get; set; }
        public CfdiDatosExtras extras { get; set; }
        public string Fecha { get; set; }
        public string Folio { get; set; }
        public string FormaPago { get; set; }
        public long idComprobante { get; set; }
        public long idRemision { get; set; }
        public ComprobanteImpuestos40 Impuestos { get; set; }
        public string LugarExpedicion { get; set; }
        public string MetodoPago { get; set; }
        public string Moneda { get; set; }
        public string NoCertificado { get; set; }
        public ComprobanteReceptor40 Receptor { get; set; }
        public string Sello { get; set; }
        public string Serie { get; set; }
        public decimal SubTotal { get; set; }
        /// <summary>
        /// Holds only the UUID of the stamp and stays null until something assigns it.
        /// </summary>
        public TimbreFiscalDigital40 TimbreFiscalDigital { get; set; }
        public string TipoDeComprobante { get; set; }
        public decimal Total { get; set; }
        public string Version { get; set; }
    }
}
