/*
 * Pairs the int key idPais with a descripcion string and has no behaviour.
 */
namespace Common.Entities
{
    public class Pais
    {
        public string descripcion { get; set; }
        public int idPais { get; set; }
    }
}
