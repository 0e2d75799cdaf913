/*
 * A message logged against a comprobante and its remision, keyed by serie and integer folio, with
 * a code, text, user and date.
 */
using System;

namespace Common.Facturacion40
{
    public class CfdiMensajes
    {
        public string codigoMensaje { get; set; }
        public DateTime fecha { get; set; }
        public int folio { get; set; }
        public long idComprobante { get; set; }
        public long idRemision { get; set; }
        public string mensaje { get; set; }
        public string serie { get; set; }
        public string usuario { get; set; }
    }
}
