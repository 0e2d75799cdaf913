/*
 * Holds the int key idMunicipio, a descripcion, an EstatusEntidad and a reference to its Estado
 * object, which is null until set.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class Municipio
    {
        public string descripcion { get; set; }
        public Estado estado { get; set; }
        public EstatusEntidad estatus { get; set; }
        public int idMunicipio { get; set; }
    }
}
