using System.Drawing;

namespace Common.Catalogs
{
    public class CatalogoPedidosQuemados
    {
        public string atiende { get; set; }
        public Color colorFondo { get; set; }
        public string comentarios { get; set; }
        public string consecutivo { get; set; }
        public bool envioExpress { get; set; }
        public object estatus { get; set; }
        public object fechaCreacion { get; set; }
        public object fechaEntrega { get; set; }
        public object idRemision { get; set; }
        public string tiempoTranscurrido { get; set; }
        public string tipo { get; set; }
    }
}
