/*
 * Holds data for one product identified by the pair idProducto and idSucursal: existencia,
 * reorden, promedioVentaDiario, clasificacion, ubicacion, an EstatusEntidad and a
 * fechaModificacion. Nothing here enforces that the pair is unique.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class ProductoSucursal
    {
        public string clasificacion { get; set; }
        public EstatusEntidad estatus { get; set; }
        public double existencia { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idProducto { get; set; }
        public long idSucursal { get; set; }
        public double promedioVentaDiario { get; set; }
        public double reorden { get; set; }
        public Ubicacion ubicacion { get; set; }
        public bool vieneDeActualizacionInternet { get; set; }
    }
}
