namespace Common.Entities
{
    // Tipo de persona: F (física) o M (moral).
    public class TipoPersona
    {
        public int idTipoPersona { get; set; }
        public string tipoPersona { get; set; }
        public string descripcion { get; set; }
    }
}
