/*
 * Records the cancellation of a stored comprobante by id: the CfdiMotivoCancelacion, free
 * comments, user and time.
 */
using System;

namespace Common.Facturacion40
{
    public class CfdiComprobanteCancelacion
    {
        public string comentariosCancelacion { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public long idComprobante { get; set; }
        public CfdiMotivoCancelacion motivoCancelacion { get; set; }
        public string usuarioCancelacion { get; set; }
    }
}
