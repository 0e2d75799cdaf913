/*
 * Payroll concept pairing a code with its description text.
 */
namespace Common.Entities
{
    public class ConceptoNomina
    {
        public string codigoConcepto { get; set; }
        public string descripcion { get; set; }
    }
}
