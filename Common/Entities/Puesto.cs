/*
 * Holds only the integer id of a Puesto, with no other data.
 */
namespace Common.Entities
{
    public class Puesto
    {
        public int idPuesto { get; set; }
    }
}
