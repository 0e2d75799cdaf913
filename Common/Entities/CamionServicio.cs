/*
 * A service scheduled for a truck, linked by idCamion, with audit fields. periodicidad is an int,
 * and no unit is stated here.
 */
using System;

namespace Common.Entities
{
    public class CamionServicio
    {
        public string descripcion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idCamion { get; set; }
        public long idServicioCamion { get; set; }
        public int periodicidad { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
