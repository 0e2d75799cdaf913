/*
 * Holds the int key idFormaPago, a descripcion and a requiereReferencia flag that defaults to
 * false.
 */
namespace Common.Entities
{
    public class FormaPago
    {
        public string descripcion { get; set; }
        public int idFormaPago { get; set; }
        public bool requiereReferencia { get; set; }
    }
}
