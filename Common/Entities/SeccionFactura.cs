/*
 * One numbered section of an invoice for a source element (TipoElemento plus idElemento), with its
 * products, amount, serie and folio, and the outcome of processing it: exito and mensaje, the
 * Contpaqi document id and Documento, and the resulting PDF and XML as Base64 strings. timbrado is
 * an int, not a bool.
 */
using System;
using System.Collections.Generic;
using Common.Contpaqi;
using Common.ValueObjects;

namespace Common.Entities
{
    public class SeccionFactura
    {
        public Documento documento { get; set; }
        public TipoElemento elemento { get; set; }
        public bool esLibre { get; set; }
        public bool exito { get; set; }
        public DateTime fechaCreacion { get; set; }
        public string folio { get; set; }
        public long idDocumentoContpaq { get; set; }
        public long idElemento { get; set; }
        public long idSeccionFactura { get; set; }
        public string mensaje { get; set; }
        public double monto { get; set; }
        public int numeroSeccion { get; set; }
        public string PdfBase64 { get; set; }
        public IEnumerable<ProductoSeccionFactura> productos { get; set; }
        public string serie { get; set; }
        public int timbrado { get; set; }
        public string usuarioCreacion { get; set; }
        public string XmlBase64 { get; set; }
    }
}
