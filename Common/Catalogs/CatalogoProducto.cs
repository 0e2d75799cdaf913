/*
 * Flat row describing one product for catalog display. It includes stock, buy and sell prices,
 * weight, and an optional image as raw bytes.
 */
using System;

namespace Common.Catalogs
{
    public class CatalogoProducto
    {
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public string descripcion2 { get; set; }
        public bool esPaquete { get; set; }
        public double existencia { get; set; }
        /// <summary>
        /// fechaModificacion, idProducto, tieneComentarios and tienePromo are strings, not a date,
        /// a number or bools. No conversion happens here, so any parsing is left to the callers.
        /// </summary>
        public string fechaModificacion { get; set; }
        public string idProducto { get; set; }
        public byte[] imagen { get; set; }
        public double peso { get; set; }
        public double precioCompra { get; set; }
        public double precioVenta { get; set; }
        public string tieneComentarios { get; set; }
        public string tienePromo { get; set; }
        public string zona { get; set; }
    }
}
