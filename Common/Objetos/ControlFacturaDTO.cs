/*
 * Identifies an invoiced element by TipoElemento and id, with its control record id.
 */
using Common.ValueObjects;

namespace Common.Objetos
{
    public class ControlFacturaDTO
    {
        public TipoElemento elementoFacturado { get; set; }
        public long idControlFactura { get; set; }
        public long idElemento { get; set; }
    }
}
