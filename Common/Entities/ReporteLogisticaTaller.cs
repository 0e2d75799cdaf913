/*
 * Holds one logistics report sent to the workshop about a truck: which camion and chofer, where it
 * happened, the general and possible fault, a contact phone and a maps link, with creation and
 * modification audit stamps. Status comes from EstatusReporteLogistica, and lugar is a bare int
 * with no range enforced here.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class ReporteLogisticaTaller
    {
        public bool cargado { get; set; }
        public string codigoInternoCamion { get; set; }
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public EstatusReporteLogistica estatus { get; set; }
        public string fallaGeneral { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idCamion { get; set; }
        public long idChofer { get; set; }
        public int idReporteLogisticaTaller { get; set; }
        public int lugar { get; set; }
        public bool noOrillado { get; set; }
        public string posibleFalla { get; set; }
        public string telefono { get; set; }
        public string urlMaps { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
