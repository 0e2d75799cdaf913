using System.Collections.Generic;

namespace Common.Entities
{
    public class Prestamo
    {
        public long idPrestamo { get; set; }
        public List<MovimientoPrestamo> movimientos { get; set; }
        public bool omitirMovimientos { get; set; }
    }
}
