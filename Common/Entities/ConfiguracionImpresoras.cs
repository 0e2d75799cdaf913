/*
 * Assigns a printer to an elementoImpresion on a named equipo, with a copy count.
 * UsuarioLoginCache.impresoras holds a list of these. esTermica and esTermicaTexto are separate
 * fields, and nothing here keeps them consistent.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class ConfiguracionImpresoras
    {
        public string elementoImpresion { get; set; }
        public bool esTermica { get; set; }
        public string esTermicaTexto { get; set; }
        public long idConfiguracion { get; set; }
        public string nombreEquipo { get; set; }
        public string nombreImpresora { get; set; }
        public NumeroCopias numeroCopias { get; set; }
    }
}
