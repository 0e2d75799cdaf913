/*
 * Request to cancel an element: which one (Elemento type, idElemento and its consecutivo), why,
 * who was told, its EstatusSolicitudCancelacion and the creating and modifying users.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class SolicitudCancelacion
    {
        public int consecutivo { get; set; }
        public Elemento elemento { get; set; }
        public EstatusSolicitudCancelacion estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public long idElemento { get; set; }
        public string motivo { get; set; }
        public string personaAvisada { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
