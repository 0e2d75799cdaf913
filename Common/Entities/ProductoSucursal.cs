using System;

namespace Common.Entities
{
    public class ProductoSucursal
    {
        public object clasificacion { get; set; }
        public object estatus { get; set; }
        public object existencia { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idProducto { get; set; }
        public long idSucursal { get; set; }
        public object promedioVentaDiario { get; set; }
        public object reorden { get; set; }
        public object ubicacion { get; set; }
        public bool vieneDeActualizacionInternet { get; set; }
    }
}
