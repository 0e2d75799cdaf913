/*
 * Links a sucursal id to an OpcionesReporte choice and the classification text shown for it.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class CalendarioClasificacion
    {
        public int idCalendarioClasificacion { get; set; }
        public long idSucursal { get; set; }
        public OpcionesReporte opcion { get; set; }
        public string textoClasificacion { get; set; }
    }
}
