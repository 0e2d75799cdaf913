/*
 * Holds an order for a Camion with a classification, an EstatusOrdenTaller, an
 * EstatusUnidadRevisionRapida, a List of FallaGeneralTaller and one nested OrdenTallerRevision,
 * plus dates, a LugarRevision, a TipoProgramacionTaller and audit fields. The chofer is kept only
 * as the long idChofer, not as an Empleado object. The nested revision carries its own
 * idOrdenTaller, and nothing here keeps it equal to this order's idOrdenTaller.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class OrdenTaller
    {
        public Camion camion { get; set; }
        public ClasificacionRevisionRapida clasificacion { get; set; }
        public int consecutivo { get; set; }
        public string diagnosticoRapido { get; set; }
        public EstatusOrdenTaller estatus { get; set; }
        public EstatusUnidadRevisionRapida estatusUnidad { get; set; }
        public List<FallaGeneralTaller> fallas { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaOrden { get; set; }
        public string filtro { get; set; }
        public long idChofer { get; set; }
        public long idOrdenTaller { get; set; }
        public LugarRevision lugarRevision { get; set; }
        /// <summary>
        /// noAgregarFallas is a plain bool that defaults to false; the class neither clears nor
        /// guards fallas when it is set.
        /// </summary>
        public bool noAgregarFallas { get; set; }
        public string observaciones { get; set; }
        public OrdenTallerRevision ordenTallerRevision { get; set; }
        public Sucursal sucursal { get; set; }
        /// <summary>
        /// tiempoEspera is a bare int, and no unit for it is stated in the code.
        /// </summary>
        public int tiempoEspera { get; set; }
        public TipoOrdenTaller tipoOrden { get; set; }
        public TipoProgramacionTaller tipoProgramacion { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
