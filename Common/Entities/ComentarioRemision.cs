/*
 * A comment attached to a remision through idRemision. It records its source Elemento and flags
 * for whether it is a QR code and whether it has a shipment.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class ComentarioRemision
    {
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public Elemento elemento { get; set; }
        public bool esCodigoQR { get; set; }
        public DateTime fechaCreacion { get; set; }
        public int idComentarioRemision { get; set; }
        public long idRemision { get; set; }
        public bool tieneEnvio { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
