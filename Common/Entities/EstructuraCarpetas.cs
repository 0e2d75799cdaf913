namespace Common.Entities
{
    public class EstructuraCarpetas
    {
        public object codigo { get; set; }
        public string nombreCarpeta { get; set; }
        public bool permiteAgregar { get; set; }
        public bool permiteModificar { get; set; }
    }
}
