namespace Common.Entities
{
    public class Producto
    {
        public object cantidadVenta { get; set; }
        public object clasificacion { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public string descripcion2 { get; set; }
        public object estatus { get; set; }
        public object existencia { get; set; }
        public long idProducto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public int peso { get; set; }
        public object precioCompra { get; set; }
        public double precioVenta { get; set; }
        public object productoReferencia { get; set; }
        public ProductoSucursal productoSucursal { get; set; }
        public object promedioVentaDiario { get; set; }
        public object reorden { get; set; }
        public object ubicacion { get; set; }
        public object unidad { get; set; }
        public bool vieneDeActualizacionInternet { get; set; }
    }
}
