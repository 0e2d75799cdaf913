/*
 * Client credit account holding current and maximum credit, its movement and payment history, and
 * audit fields.
 */
using System;
using System.Collections.Generic;

namespace Common.Entities
{
    public class Credito
    {
        public Cliente cliente { get; set; }
        public double creditoActual { get; set; }
        /// <summary>
        /// creditoMaximo also exists on Cliente, and nothing here keeps the two equal.
        /// </summary>
        public double creditoMaximo { get; set; }
        /// <summary>
        /// creditosProcesar holds only long ids, unlike the object lists beside it.
        /// </summary>
        public List<long> creditosProcesar { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idCredito { get; set; }
        public List<MovimientosCredito> movimientos { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public List<Pago> pagos { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
