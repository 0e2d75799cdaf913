/*
 * Plain pair of an int consecutivo and a long idRenta.
 */
namespace Common.Objetos
{
    public class RentaDTO
    {
        public int consecutivo { get; set; }
        public long idRenta { get; set; }
    }
}
