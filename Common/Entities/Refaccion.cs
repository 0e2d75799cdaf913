/*
 * Plain record of a refaccion: its id, code and description text.
 */
namespace Common.Entities
{
    public class Refaccion
    {
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public long idRefaccion { get; set; }
    }
}
