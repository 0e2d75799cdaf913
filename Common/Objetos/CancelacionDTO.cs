/*
 * Cancellation payload extending Autorizacion with a motivo, a tipoCancelacion, the acting usuario
 * and a SolicitudCancelacion.
 */
using Common.Entities;

namespace Common.Objetos
{
    public class CancelacionDTO : Autorizacion
    {
        public string motivo { get; set; }
        public SolicitudCancelacion solicitudCancelacion { get; set; }
        public string tipoCancelacion { get; set; }
        public string usuario { get; set; }
    }
}
