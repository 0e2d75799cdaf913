namespace Common.Entities
{
    public class ControlOrdenTaller
    {
        public object Consecutivo { get; set; }
        public object ImagenEstatus { get; set; }
        public object Informacion { get; set; }
    }
}
