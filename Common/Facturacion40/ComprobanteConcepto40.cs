namespace Common.Facturacion40
{
    public class ComprobanteConcepto40
    {
        public decimal Cantidad { get; set; }
        public object cantidad { get; set; }
        public string ClaveProdServ { get; set; }
        public string ClaveUnidad { get; set; }
        public object claveUnidad { get; set; }
        public int consecutivo { get; set; }
        public string Descripcion { get; set; }
        public decimal Descuento { get; set; }
        public object idProducto { get; set; }
        public object idRemision { get; set; }
        public decimal Importe { get; set; }
        public object Impuesto { get; set; }
        public ComprobanteConceptoImpuestos40 Impuestos { get; set; }
        public decimal montoImpuesto { get; set; }
        public object NoIdentificacion { get; set; }
        public string ObjetoImp { get; set; }
        public object TasaOCuota { get; set; }
        public object TipoFactor { get; set; }
        public string Unidad { get; set; }
        public decimal ValorUnitario { get; set; }
    }
}
