using Common.Entities;

namespace Common.Objetos
{
    public class CancelacionDTO
    {
        public bool autorizado { get; set; }
        public string motivo { get; set; }
        public SolicitudCancelacion solicitudCancelacion { get; set; }
        public object tipoCancelacion { get; set; }
        public string usuario { get; set; }
    }
}
