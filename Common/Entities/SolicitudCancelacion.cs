using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class SolicitudCancelacion
    {
        public double consecutivo { get; set; }
        public Elemento elemento { get; set; }
        public EstatusSolicitudCancelacion estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public object idElemento { get; set; }
        public string motivo { get; set; }
        public object personaAvisada { get; set; }
        public object usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
