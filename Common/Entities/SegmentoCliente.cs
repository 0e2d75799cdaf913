namespace Common.Entities
{
    public class SegmentoCliente
    {
        public int idSegmentoCliente { get; set; }
    }
}
