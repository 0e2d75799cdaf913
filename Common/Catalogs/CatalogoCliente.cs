namespace Common.Catalogs
{
    public class CatalogoCliente
    {
        public object celular { get; set; }
        public object cliente { get; set; }
        public object correo { get; set; }
        public object credito { get; set; }
        public object fechaCreacion { get; set; }
        public object fechaModificacion { get; set; }
        public object filtro { get; set; }
        public long idCliente { get; set; }
        public object idPersona { get; set; }
        public object rfc { get; set; }
        public object segmento { get; set; }
        public object telefono { get; set; }
        public object usuarioCreacion { get; set; }
        public object usuarioModificacion { get; set; }
    }
}
