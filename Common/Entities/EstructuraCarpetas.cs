/*
 * Holds a codigo and a nombreCarpeta string, plus two bool flags, permiteAgregar and
 * permiteModificar, that default to false.
 */
namespace Common.Entities
{
    public class EstructuraCarpetas
    {
        public string codigo { get; set; }
        public string nombreCarpeta { get; set; }
        public bool permiteAgregar { get; set; }
        public bool permiteModificar { get; set; }
    }
}
