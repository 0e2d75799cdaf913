/*
 * Record of one employee acquisition: its total monto, the number of periodos, and the
 * ProductoAdquisicion lines it covers.
 */
using System;
using System.Collections.Generic;

namespace Common.Entities
{
    public class AdquisicionEmpleado
    {
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public string descripcionConcepto { get; set; }
        /// <summary>
        /// The employee and the concept are held only as description strings, with no ids.
        /// </summary>
        public string descripcionEmpleado { get; set; }
        public DateTime fechaCreacion { get; set; }
        public double monto { get; set; }
        public int periodos { get; set; }
        public List<ProductoAdquisicion> productosAdquisicion { get; set; }
        public Sucursal sucursal { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
