/*
 * Record of a despago against an Elemento: the element's consecutive number, the amount, the
 * motivo and who created it.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Despago
    {
        public int consecutivo { get; set; }
        public int consecutivoElemento { get; set; }
        public Elemento elemento { get; set; }
        public DateTime fechaCreacion { get; set; }
        public double monto { get; set; }
        public string motivo { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
