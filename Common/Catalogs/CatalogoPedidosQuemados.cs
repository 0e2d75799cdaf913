/*
 * Flat display row for one order in the quemados list. It carries a System.Drawing.Color for the
 * row background, together with status, dates and comments.
 */
using System;
using System.Drawing;
using Common.ValueObjects;

namespace Common.Catalogs
{
    public class CatalogoPedidosQuemados
    {
        public string atiende { get; set; }
        public Color colorFondo { get; set; }
        public string comentarios { get; set; }
        /// <summary>
        /// consecutivo and tiempoTranscurrido are strings, not a number and a TimeSpan. Nothing
        /// here computes the elapsed time from fechaCreacion.
        /// </summary>
        public string consecutivo { get; set; }
        public bool envioExpress { get; set; }
        public FlujoPedido estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEntrega { get; set; }
        public long idRemision { get; set; }
        public string tiempoTranscurrido { get; set; }
        public string tipo { get; set; }
    }
}
