namespace Common.Entities
{
    public class Persona
    {
        public object apellidoMaterno { get; set; }
        public object apellidoPaterno { get; set; }
        public string CODIGO_MODELO { get; set; }
        public object domicilios { get; set; }
        public long idPersona { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string nombre { get; set; }
        public object tipoPersona { get; set; }
    }
}
