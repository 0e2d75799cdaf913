namespace Common.Catalogs
{
    public class CatalogoComprobantes
    {
        public object consecutivoElemento { get; set; }
        public object correo { get; set; }
        public object elemento { get; set; }
        public object fechaCreacion { get; set; }
        public object fechaElemento { get; set; }
        public string filtro { get; set; }
        public object folio { get; set; }
        public object formaPago { get; set; }
        public object idCliente { get; set; }
        public object idDatosFiscales { get; set; }
        public object idDocumento { get; set; }
        public object idDocumentoContpaqi { get; set; }
        public object idElemento { get; set; }
        public object idSucursalOrigen { get; set; }
        public object mensaje { get; set; }
        public object monto { get; set; }
        public object nombre { get; set; }
        public object nuevoProceso { get; set; }
        public object seccionada { get; set; }
        public object serie { get; set; }
        public object sucursal { get; set; }
        public object timbrado { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
