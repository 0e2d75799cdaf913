using Common.ValueObjects;

namespace Common.Entities
{
    public class FallaGeneralTaller
    {
        public string codigoFalla { get; set; }
        public string comentarios { get; set; }
        public string descripcion { get; set; }
        public object estatus { get; set; }
        public object idFallaGeneralTaller { get; set; }
        public OrigenFallaOrdenTaller origen { get; set; }
    }
}
