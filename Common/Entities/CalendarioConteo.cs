/*
 * Entry in a count calendar for a Sucursal, with scheduled, count and registration dates. estatus
 * and parametro are plain ints whose meanings are not defined here.
 */
using System;

namespace Common.Entities
{
    public class CalendarioConteo
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
        public int estatus { get; set; }
        public DateTime fecha { get; set; }
        public DateTime fechaConteo { get; set; }
        public DateTime fechaRegistro { get; set; }
        public int parametro { get; set; }
        public Sucursal sucursal { get; set; }
    }
}
