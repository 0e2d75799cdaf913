/*
 * Pairs the int key idEstado with a descripcion string and has no behaviour.
 */
namespace Common.Entities
{
    public class Estado
    {
        public string descripcion { get; set; }
        public int idEstado { get; set; }
    }
}
