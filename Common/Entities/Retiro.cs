/*
 * Records one withdrawal: amount, creating and authorizing user, creation time and print counter,
 * with no link to a sucursal here.
 */
using System;

namespace Common.Entities
{
    public class Retiro
    {
        public int consecutivo { get; set; }
        public DateTime fechaCreacion { get; set; }
        public double montoRetirado { get; set; }
        public int numeroImpresion { get; set; }
        public string usuarioAutoriza { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
