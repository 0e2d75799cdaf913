/*
 * Pairs two int counters, cantidad and consecutivo, both zero by default.
 */
namespace Common.Entities
{
    public class EntregaPendiente
    {
        public int cantidad { get; set; }
        public int consecutivo { get; set; }
    }
}
