/*
 * Plain data holder with a TipoElemento kind, its long id, and the two strings serie and
 * codigoConcepto.
 */
using Common.ValueObjects;

namespace Common.Objetos
{
    public class FacturaElementoDTO
    {
        public string codigoConcepto { get; set; }
        public TipoElemento elemento { get; set; }
        public long idElemento { get; set; }
        public string serie { get; set; }
    }
}
