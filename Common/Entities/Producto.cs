/*
 * Holds prices, peso, cantidadVenta, a CfdiUnidad and an EstatusEntidad. It also has
 * clasificacion, existencia, reorden, promedioVentaDiario, ubicacion and
 * vieneDeActualizacionInternet, which ProductoSucursal declares too and which this class
 * references as productoSucursal. Nothing copies values between the two, so each changes only when
 * its own setter is called.
 */
using Common.Catalogs;
using Common.FacturacionCommon;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Producto
    {
        public double cantidadVenta { get; set; }
        public string clasificacion { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public string descripcion2 { get; set; }
        public EstatusEntidad estatus { get; set; }
        public double existencia { get; set; }
        public long idProducto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public double peso { get; set; }
        public double precioCompra { get; set; }
        public double precioVenta { get; set; }
        /// <summary>
        /// productoReferencia is a CatalogoProducto object here, while the other product line
        /// classes declare productoReferencia as a long.
        /// </summary>
        public CatalogoProducto productoReferencia { get; set; }
        public ProductoSucursal productoSucursal { get; set; }
        public double promedioVentaDiario { get; set; }
        public double reorden { get; set; }
        public Ubicacion ubicacion { get; set; }
        public CfdiUnidad unidad { get; set; }
        public bool vieneDeActualizacionInternet { get; set; }
    }
}
