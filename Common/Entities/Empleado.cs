/*
 * Holds a mutable set of auto-properties with no logic. It has three strings, four doubles
 * (sueldo, ajuste, montoFalta, montoFaltaJustificada), the long idEmpleado and an EstatusEmpleado.
 * It also references Cliente, Persona, Sucursal and MovimientoSucursal objects, which stay null
 * until assigned.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class Empleado
    {
        public double ajuste { get; set; }
        public string celular { get; set; }
        public string codigo { get; set; }
        public Cliente empleadoCliente { get; set; }
        public EstatusEmpleado estatus { get; set; }
        public long idEmpleado { get; set; }
        public double montoFalta { get; set; }
        public double montoFaltaJustificada { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Persona persona { get; set; }
        public Sucursal sucursal { get; set; }
        public double sueldo { get; set; }
        public string telefono { get; set; }
    }
}
