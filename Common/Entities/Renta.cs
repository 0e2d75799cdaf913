/*
 * Data holder for a renta with status, creation and payment stamps, owning and paying sucursal and
 * a total. It mirrors the payment fields of Remision but has no product lines and no Clone.
 */
using System;
using Common.Catalogs;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Renta
    {
        public int consecutivo { get; set; }
        public EstatusVentas estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaPago { get; set; }
        public long idRenta { get; set; }
        public bool pagado { get; set; }
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalPago { get; set; }
        public CatalogoTipoRemision tipo { get; set; }
        public double total { get; set; }
        public string usuarioPago { get; set; }
    }
}
