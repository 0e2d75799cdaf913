/*
 * Flat client row of plain text, numeric and date fields with no behaviour. It refers to the
 * client and the person only by idCliente and idPersona, not by object references.
 */
using System;

namespace Common.Catalogs
{
    public class CatalogoCliente
    {
        public string celular { get; set; }
        public string cliente { get; set; }
        public string correo { get; set; }
        public double credito { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        /// <summary>
        /// filtro is plain settable text, and nothing in this class derives it from the other
        /// fields.
        /// </summary>
        public string filtro { get; set; }
        public long idCliente { get; set; }
        public long idPersona { get; set; }
        public string rfc { get; set; }
        public string segmento { get; set; }
        public string telefono { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
