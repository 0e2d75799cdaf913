/*
 * Holds only the numeric id of a client segment.
 */
namespace Common.Entities
{
    public class SegmentoCliente
    {
        public long idSegmentoCliente { get; set; }
    }
}
