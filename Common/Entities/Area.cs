/*
 * Entity pairing an area's long id with its description.
 */
namespace Common.Entities
{
    public class Area
    {
        public string descripcion { get; set; }
        public long idArea { get; set; }
    }
}
