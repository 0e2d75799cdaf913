/*
 * Plain data holder with three integer values and an EstatusVentas status, and no logic.
 */
using Common.ValueObjects;

namespace Common.Objetos
{
    public class DevolucionDTO
    {
        public int consecutivo { get; set; }
        public EstatusVentas estatus { get; set; }
        public int folio { get; set; }
        public int identificador { get; set; }
    }
}
