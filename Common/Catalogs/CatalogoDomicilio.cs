namespace Common.Catalogs
{
    public class CatalogoDomicilio
    {
        public object direccion { get; set; }
        public object esEmpresa { get; set; }
        public object esPrincipal { get; set; }
        public object fechaCreacion { get; set; }
        public object flete { get; set; }
        public object fleteDomingo { get; set; }
        public object idDomicilio { get; set; }
        public object parametro { get; set; }
        public object urlMaps { get; set; }
        public object usuarioCreacion { get; set; }
    }
}
