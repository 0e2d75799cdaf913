/*
 * City entity with an int id, a description and its parent Estado object.
 */
namespace Common.Entities
{
    public class Ciudad
    {
        public string descripcion { get; set; }
        public Estado estado { get; set; }
        public int idCiudad { get; set; }
    }
}
