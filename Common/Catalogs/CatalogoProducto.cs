namespace Common.Catalogs
{
    public class CatalogoProducto
    {
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public object descripcion2 { get; set; }
        public object esPaquete { get; set; }
        public object existencia { get; set; }
        public object fechaModificacion { get; set; }
        public object idProducto { get; set; }
        public object imagen { get; set; }
        public object peso { get; set; }
        public object precioCompra { get; set; }
        public object precioVenta { get; set; }
        public object tieneComentarios { get; set; }
        public string tienePromo { get; set; }
        public object zona { get; set; }
    }
}
