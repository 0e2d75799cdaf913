/*
 * Flat display row summarising one address, with its freight amounts and map link.
 */
using System;

namespace Common.Catalogs
{
    public class CatalogoDomicilio
    {
        public string direccion { get; set; }
        public bool esEmpresa { get; set; }
        /// <summary>
        /// esPrincipal is an int, not a bool like esEmpresa, so it can hold any integer value.
        /// </summary>
        public int esPrincipal { get; set; }
        public DateTime fechaCreacion { get; set; }
        public double flete { get; set; }
        public double fleteDomingo { get; set; }
        public long idDomicilio { get; set; }
        public double parametro { get; set; }
        public string urlMaps { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
