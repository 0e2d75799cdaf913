/*
 * Plain holder of a long traspaso id and two int numbers.
 */
namespace Common.Objetos
{
    public class TraspasoDTO
    {
        public int consecutivo { get; set; }
        public long idTraspaso { get; set; }
        public int numeroViaje { get; set; }
    }
}
