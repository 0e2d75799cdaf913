/*
 * Pairs a username with a codigoConcepto as two plain strings.
 */
namespace Common.Entities
{
    public class UsuarioConcepto
    {
        public string username { get; set; }
        public string codigoConcepto { get; set; }
    }
}
