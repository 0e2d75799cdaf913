/*
 * Record of one employee savings plan. It holds the target and saved amounts, its EstatusAhorro,
 * start and end dates, and an omission window running from inicioOmision to finOmision.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Ahorro
    {
        /// <summary>
        /// actualizarSoloEstatus is a bool carried with the data, and this class never reads it.
        /// </summary>
        public bool actualizarSoloEstatus { get; set; }
        public string autoriza { get; set; }
        public string comentarios { get; set; }
        public string detalles { get; set; }
        public Empleado empleado { get; set; }
        /// <summary>
        /// empleadoStr is text stored beside the Empleado object, and nothing keeps the two in
        /// step.
        /// </summary>
        public string empleadoStr { get; set; }
        public EstatusAhorro estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaUltimoMovimiento { get; set; }
        public DateTime finOmision { get; set; }
        public long idAhorro { get; set; }
        public DateTime inicioOmision { get; set; }
        public double montoAhorrado { get; set; }
        public double montoAhorro { get; set; }
        public Sucursal sucursal { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
