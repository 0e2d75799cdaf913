/*
 * Maps a colonia id to a zona name within one sucursal.
 */
namespace Common.Entities
{
    public class ZonaColonia
    {
        public long idColonia { get; set; }
        public long idSucursal { get; set; }
        public string zona { get; set; }
    }
}
