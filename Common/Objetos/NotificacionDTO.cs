/*
 * Plain data holder with no logic. tipo is a bare int rather than an enum, and elemento is an
 * Elemento value. The DateTime fields fechaCreacion and fechaEntrega stay at DateTime.MinValue
 * when they are never set.
 */
using System;
using Common.ValueObjects;

namespace Common.Objetos
{
    public class NotificacionDTO
    {
        public string atiende { get; set; }
        public int consecutivo { get; set; }
        public Elemento elemento { get; set; }
        public bool esExpress { get; set; }
        public bool esFrente { get; set; }
        public bool esTransferencia { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEntrega { get; set; }
        public long idSucursalDestino { get; set; }
        public long idSucursalOrigen { get; set; }
        public string mensaje { get; set; }
        public int tipo { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
