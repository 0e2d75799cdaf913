/*
 * Records a refaccion used on a workshop order, storing the current cantidad beside
 * cantidadAnterior; no logic here ties the two together.
 */
namespace Common.Entities
{
    public class RefaccionEnTaller
    {
        public double cantidad { get; set; }
        public double cantidadAnterior { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public long idOrdenTaller { get; set; }
        public long idRefaccion { get; set; }
    }
}
