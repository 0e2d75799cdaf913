using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Despago
    {
        public object consecutivo { get; set; }
        public double consecutivoElemento { get; set; }
        public Elemento elemento { get; set; }
        public DateTime fechaCreacion { get; set; }
        public double monto { get; set; }
        public string motivo { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
