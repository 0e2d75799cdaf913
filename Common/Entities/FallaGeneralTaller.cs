/*
 * Holds a codigoFalla, descripcion and comentarios, the int key idFallaGeneralTaller and an
 * OrigenFallaOrdenTaller origen. Its estatus is kept as a plain int rather than an enum.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class FallaGeneralTaller
    {
        public string codigoFalla { get; set; }
        public string comentarios { get; set; }
        public string descripcion { get; set; }
        public int estatus { get; set; }
        public int idFallaGeneralTaller { get; set; }
        public OrigenFallaOrdenTaller origen { get; set; }
    }
}
