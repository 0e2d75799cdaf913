/*
 * Plain data holder with no logic. It bundles a remision id, three int numbers, an EstatusVentas
 * status, an AccionesRemision action, a CatalogoTipoRemision and two bool flags.
 */
using Common.Catalogs;
using Common.ValueObjects;

namespace Common.Objetos
{
    public class RemisionDTO
    {
        public AccionesRemision accion { get; set; }
        public int consecutivo { get; set; }
        public EstatusVentas estatus { get; set; }
        public long idRemision { get; set; }
        public int numeroCotizacion { get; set; }
        public int numeroViaje { get; set; }
        public bool soloLectura { get; set; }
        public bool soloRemision { get; set; }
        public CatalogoTipoRemision tipoRemision { get; set; }
    }
}
