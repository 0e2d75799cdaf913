/*
 * Holds a monto and a fechaPrestamo linked only by the long idEmpleado, a List of
 * MovimientoPrestamo that starts null, and an omitirMovimientos flag that nothing in this class
 * acts on.
 */
using System;
using System.Collections.Generic;

namespace Common.Entities
{
    public class Prestamo
    {
        public string descripcion { get; set; }
        public DateTime fechaPrestamo { get; set; }
        public long idEmpleado { get; set; }
        public long idPrestamo { get; set; }
        public double monto { get; set; }
        public List<MovimientoPrestamo> movimientos { get; set; }
        public bool omitirMovimientos { get; set; }
    }
}
