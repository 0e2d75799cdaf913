/*
 * One email address attached to a DatosFiscales record, with flags for its existing and selected
 * state.
 */
namespace Common.Entities
{
    public class CorreoDatosFiscales
    {
        public string correo { get; set; }
        public bool existente { get; set; }
        public long idCorreoDatosFiscales { get; set; }
        public long idDatosFiscales { get; set; }
        public bool seleccionado { get; set; }
    }
}
