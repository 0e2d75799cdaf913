/*
 * One invoice concept line in both CFDI form (decimal values, capitalised names) and local form
 * (idProducto, idRemision, consecutivo, montoImpuesto).
 */
namespace Common.Facturacion40
{
    public class ComprobanteConcepto40
    {
        /// <summary>
        /// Cantidad (decimal) and cantidad (double), like ClaveUnidad and claveUnidad, are separate
        /// properties differing only in case; setting one never updates the other.
        /// </summary>
        public decimal Cantidad { get; set; }
        public double cantidad { get; set; }
        public string ClaveProdServ { get; set; }
        public string ClaveUnidad { get; set; }
        public string claveUnidad { get; set; }
        public int consecutivo { get; set; }
        public string Descripcion { get; set; }
        public decimal Descuento { get; set; }
        public long idProducto { get; set; }
        public long idRemision { get; set; }
        public decimal Importe { get; set; }
        public string Impuesto { get; set; }
        public ComprobanteConceptoImpuestos40 Impuestos { get; set; }
        public decimal montoImpuesto { get; set; }
        public string NoIdentificacion { get; set; }
        public string ObjetoImp { get; set; }
        public decimal TasaOCuota { get; set; }
        public string TipoFactor { get; set; }
        public string Unidad { get; set; }
        public decimal ValorUnitario { get; set; }
    }
}
