using Common.ValueObjects;

namespace Common.Objetos
{
    public class NotificacionDTO
    {
        public object atiende { get; set; }
        public object consecutivo { get; set; }
        public Elemento elemento { get; set; }
        public object esExpress { get; set; }
        public object esFrente { get; set; }
        public object esTransferencia { get; set; }
        public object fechaCreacion { get; set; }
        public object fechaEntrega { get; set; }
        public object idSucursalDestino { get; set; }
        public object idSucursalOrigen { get; set; }
        public object mensaje { get; set; }
        public int tipo { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
