namespace Common.Entities
{
    public class ConceptoNomina
    {
        public string codigoConcepto { get; set; }
        public object descripcion { get; set; }
    }
}
