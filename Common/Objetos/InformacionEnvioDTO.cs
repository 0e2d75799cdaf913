/*
 * Plain data holder with no logic. The amounts montoOriginal, abonoOriginal and faltanteOriginal
 * are double, so they carry binary rounding. idSucursalPago is a string while the other ids are
 * long, and fechaEstatus keeps the full date and time.
 */
using System;
using Common.ValueObjects;

namespace Common.Objetos
{
    public class InformacionEnvioDTO
    {
        public double abonoOriginal { get; set; }
        public FlujoPedido estatus { get; set; }
        public bool existe { get; set; }
        public double faltanteOriginal { get; set; }
        public DateTime fechaEstatus { get; set; }
        public long idEnvio { get; set; }
        public long idRemision { get; set; }
        public long idSucursalDestino { get; set; }
        public string idSucursalPago { get; set; }
        public double montoOriginal { get; set; }
        public int numeroViaje { get; set; }
        public bool pagado { get; set; }
        public TipoEnvio tipo { get; set; }
        public string tipoViaje { get; set; }
        public string viajeCompleto { get; set; }
    }
}
