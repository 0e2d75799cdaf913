/*
 * Holds a period given by fechaInicio, fechaFin and fechaBase, with an EstatusNomina, a semana
 * string, an int identificador beside the long idNomina key and a List of MovimientoNomina that
 * starts null. sucursalStr is kept apart from the sucursal object, and nothing keeps the two in
 * step.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Nomina
    {
        public EstatusNomina estatus { get; set; }
        public DateTime fechaBase { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idNomina { get; set; }
        public int identificador { get; set; }
        public List<MovimientoNomina> movimientos { get; set; }
        public string semana { get; set; }
        public Sucursal sucursal { get; set; }
        public string sucursalStr { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
