/*
 * Carries one record as a flat set of auto-properties with no behaviour: amounts as doubles, a
 * Camion, two Empleado references (checador and chofer), a Remision, origin and destination
 * Sucursal objects, and the products as an IEnumerable of ProductoRemision. Most DateTime fields
 * have a usuario string with the same suffix, such as fechaCargado with usuarioCargado, so each
 * step can keep when and by whom it happened. Nothing in the class keeps these fields consistent
 * with each other; the code that fills or reads an Envio has to do that.
 */
using System;
using System.Collections.Generic;
using Common.Catalogs;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Envio
    {
        public double abono { get; set; }
        public double abonoOriginal { get; set; }
        public AccionesEnvio accion { get; set; }
        public Camion camion { get; set; }
        public Empleado checador { get; set; }
        public Empleado chofer { get; set; }
        public string comentarios { get; set; }
        public string envia { get; set; }
        public bool esFaltante { get; set; }
        public FlujoPedido estatus { get; set; }
        /// <summary>
        /// estatusAnterior has the same FlujoPedido type as estatus. Both are plain
        /// auto-properties, so setting estatus never moves its old value into estatusAnterior on
        /// its own.
        /// </summary>
        public FlujoPedido estatusAnterior { get; set; }
        public double faltanteOriginal { get; set; }
        /// <summary>
        /// Every DateTime here is DateTime.MinValue until set, and only that value tells an
        /// unreached step from a recorded one.
        /// </summary>
        public DateTime fechaBloqueo { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public DateTime fechaCargado { get; set; }
        public DateTime fechaClienteLleva { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEnRuta { get; set; }
        public DateTime fechaEntrega { get; set; }
        public DateTime fechaEntregado { get; set; }
        public DateTime fechaImpreso { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaPago { get; set; }
        public DateTime fechaProceso { get; set; }
        public long idEnvio { get; set; }
        public double kmFinal { get; set; }
        public double kmInicial { get; set; }
        /// <summary>
        /// llegadaCliente and salidaCliente are TimeSpan values, which default to TimeSpan.Zero.
        /// </summary>
        public TimeSpan llegadaCliente { get; set; }
        public CatalogoModoEnvio modoEnvio { get; set; }
        public double montoOriginal { get; set; }
        public bool montosCeros { get; set; }
        public string motivoCancelacion { get; set; }
        /// <summary>
        /// numeroDeViajes, numeroViaje and viajesEntregados are independent ints. Nothing here
        /// keeps numeroViaje or viajesEntregados within numeroDeViajes.
        /// </summary>
        public int numeroDeViajes { get; set; }
        public int numeroImpresion { get; set; }
        public int numeroViaje { get; set; }
        public string observacionesEntrega { get; set; }
        public string observacionesSalida { get; set; }
        /// <summary>
        /// Because the type is IEnumerable, the value may be null or a lazily built sequence. It
        /// has no Count or indexer without LINQ, and enumerating a lazy sequence twice runs its
        /// source twice.
        /// </summary>
        public IEnumerable<ProductoRemision> productosEnvio { get; set; }
        public Remision remision { get; set; }
        public double restante { get; set; }
        public TimeSpan salidaCliente { get; set; }
        public Sucursal sucursalDestino { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public TipoEnvio tipo { get; set; }
        public double total { get; set; }
        public string usuarioBloqueo { get; set; }
        public string usuarioCancelacion { get; set; }
        public string usuarioCargado { get; set; }
        public string usuarioClienteLleva { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioEnRuta { get; set; }
        public string usuarioEntregado { get; set; }
        public string usuarioImpreso { get; set; }
        public string usuarioModificacion { get; set; }
        public string usuarioPago { get; set; }
        public string usuarioProceso { get; set; }
        public bool viajeCompleto { get; set; }
        public bool viajePagado { get; set; }
        public int viajesEntregados { get; set; }
        public bool viajesMultiples { get; set; }
    }
}
