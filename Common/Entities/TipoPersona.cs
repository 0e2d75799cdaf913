/*
 * Wraps a single tipoPersona string, with no id.
 */
namespace Common.Entities
{
    public class TipoPersona
    {
        public string tipoPersona { get; set; }
    }
}
