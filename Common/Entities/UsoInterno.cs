/*
 * Records an internal use of products for an Area: who requested, authorized and delivered, the
 * type, comments, product lines and total. The total is stored, not summed from
 * productosUsoInterno.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class UsoInterno
    {
        public Area area { get; set; }
        public string autoriza { get; set; }
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public string entrega { get; set; }
        public DateTime fechaCreacion { get; set; }
        public List<ProductoUsoInterno> productosUsoInterno { get; set; }
        public string solicita { get; set; }
        public TipoUsoInterno tipo { get; set; }
        public double total { get; set; }
    }
}
