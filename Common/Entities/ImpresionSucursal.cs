/*
 * Wraps a single abreviatura string, null until set.
 */
namespace Common.Entities
{
    public class ImpresionSucursal
    {
        public string abreviatura { get; set; }
    }
}
