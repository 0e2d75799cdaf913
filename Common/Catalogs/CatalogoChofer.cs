/*
 * Flat row pairing the chofer text with an employee id.
 */
namespace Common.Catalogs
{
    public class CatalogoChofer
    {
        public string chofer { get; set; }
        public long idEmpleado { get; set; }
    }
}
