/*
 * One element inside a ControlFactura, linked back by idControlFactura and sharing its
 * codigoFacturacion. folio is a string here, unlike the int folio on Documento, and esPrincipal is
 * an int flag.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class ControlFacturaElemento
    {
        public string codigoFacturacion { get; set; }
        public int esPrincipal { get; set; }
        public DateTime fechaElemento { get; set; }
        public string folio { get; set; }
        public long idControlFactura { get; set; }
        public long idControlFacturaElemento { get; set; }
        public long idElemento { get; set; }
        public double monto { get; set; }
        public TipoElemento tipoElemento { get; set; }
    }
}
