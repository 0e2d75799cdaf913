namespace Common.Catalogs
{
    public class CatalogoConceptosContpaq
    {
        public object codigoConcepto { get; set; }
        public object descripcionConcepto { get; set; }
    }
}
