/*
 * Reads and writes traspasos and their products with Dapper, and keeps each traspaso's trips in
 * the flujoRemision table with TipoElemento.TRASPASO, through the shared helpers of
 * RemisionModelo. guardar inserts the header, the products and trip 1 in one transaction, then
 * reloads the result through buscar. Trips then move on through printing, status changes, added
 * trips and reception. Each method opens its own connection, so separate calls share no
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Traspasos (stock sent between branches) and their trip flow, kept like a remisión's.
    /// </summary>
    public class TraspasoModelo
    {
        /// <summary>Counts one more print of the traspaso and records the trip's status and printer.</summary>
        public void actualizarNumeroImpresion(long idTraspaso, string nombreImpresora, FlujoPedido estatus, int numeroViaje)
        {
            using (var conexion = Conexion.abrir())
            {
                // The print count rises even when no flujoRemision row matches the given trip. The
                // two updates run as separate statements, not in one transaction.
                conexion.Execute("update traspaso set numeroImpresion = numeroImpresion + 1 where idTraspaso = @idTraspaso", new { idTraspaso });
                // Only the row of this traspaso and this numeroViaje is changed. Other trips keep
                // their status and printer.
                conexion.Execute(@"update flujoRemision set estatus = @estatus, fechaEstatus = now(), nombreImpresora = @nombreImpresora
                    where tipoElemento = @tipo and idRemision = @idTraspaso and numeroViaje = @numeroViaje",
                    new { idTraspaso, nombreImpresora, estatus = (int)estatus, numeroViaje, tipo = (int)TipoElemento.TRASPASO });
            }
        }

        /// <summary>The traspaso with that id (or else that consecutivo), its products and the flow of the trip asked for; null if none.</summary>
        public Traspaso buscar(TraspasoDTO traspasoDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // With idTraspaso 0 the search falls back to consecutivo. For example, idTraspaso
                // 0 and consecutivo 15 give the newest traspaso numbered 15. With a nonzero id,
                // only that id matches.
                Traspaso traspaso = conexion.QueryFirstOrDefault<Traspaso>(@"select * from traspaso where idTraspaso = @idTraspaso or (@idTraspaso = 0 and consecutivo = @consecutivo)
                    order by idTraspaso desc limit 1", new { traspasoDTO.idTraspaso, traspasoDTO.consecutivo });
                if (traspaso == null) return null;
                traspaso.productosTraspaso = conexion.Query<ProductoTraspaso>("select * from productoTraspaso where idTraspaso = @idTraspaso order by idProductoTraspaso",
                    new { traspaso.idTraspaso }).ToList();
                // A numeroViaje of 0 or less becomes 1, so a DTO that names no trip gets the first
                // trip's flow.
                traspaso.flujo = RemisionModelo.flujos<FlujoTraspaso>(conexion, TipoElemento.TRASPASO, traspaso.idTraspaso, Math.Max(1, traspasoDTO.numeroViaje)).FirstOrDefault();
                return traspaso;
            }
        }

        /// <summary>
        /// Stores a new traspaso under the next consecutivo with its products and its first trip (CREADO); returns it as buscar finds it.
        /// </summary>
        public Traspaso guardar(Traspaso traspaso)
        {
            using (var conexion = Conexion.abrir())
            {
                // BeginTransaction needs an open connection.
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // The new consecutivo is computed inside the insert: if the highest is 41 the
                    // new row gets 42, and an empty table gives 1. The returned idTraspaso is
                    // written back into the caller's object.
                    traspaso.idTraspaso = conexion.ExecuteScalar<long>(@"insert into traspaso (consecutivo, idSucursalOrigen, idSucursalDestino)
                        select coalesce(max(consecutivo), 0) + 1, @idSucursalOrigen, @idSucursalDestino from traspaso returning idTraspaso",
                        new { traspaso.idSucursalOrigen, traspaso.idSucursalDestino }, transaccion);
                    foreach (ProductoTraspaso producto in traspaso.productosTraspaso)
                    {
                        // Every product row is stored with the origin branch as its idSucursal.
                        conexion.Execute(@"insert into productoTraspaso (idTraspaso, idProducto, codigoInterno, descripcion, cantidad, cantidadVenta, precio, importe,
                            total, peso, agrupadorPagina, idSucursal) values (@idTraspaso, @idProducto, @codigoInterno, @descripcion, @cantidad, @cantidadVenta, @precio,
                            @importe, @total, @peso, @agrupadorPagina, @idSucursal)", new { traspaso.idTraspaso, producto.idProducto, producto.codigoInterno,
                            producto.descripcion, producto.cantidad, producto.cantidadVenta, producto.precio, producto.importe, producto.total, producto.peso,
                            producto.agrupadorPagina, idSucursal = traspaso.idSucursalOrigen }, transaccion);
                    }
                    // The first trip is always numeroViaje 1 with status CREADO. Later trips come
                    // from replicarFlujo.
                    conexion.Execute("insert into flujoRemision (tipoElemento, idRemision, numeroViaje, estatus) values (@tipo, @idTraspaso, 1, @creado)",
                        new { tipo = (int)TipoElemento.TRASPASO, traspaso.idTraspaso, creado = (int)FlujoPedido.CREADO }, transaccion);
                    // The header, products and first trip are committed together, only after all
                    // the inserts ran.
                    transaccion.Commit();
                }
            }
            // This runs after the connection is closed and reloads through buscar's own
            // connection, so it returns the committed rows with trip 1's flow.
            return buscar(new TraspasoDTO { idTraspaso = traspaso.idTraspaso, numeroViaje = 1 });
        }

        /// <summary>The destination branch receives the traspaso: its delivery date is set and its trips become ENTREGADO.</summary>
        public int recibir(long idTraspaso)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Execute("update traspaso set fechaEntrega = now() where idTraspaso = @idTraspaso", new { idTraspaso });
                // Every trip of the traspaso becomes ENTREGADO, whatever its numeroViaje. The
                // count returned is the number of flow rows changed, e.g. 3 for a traspaso with
                // three trips. The fechaEntrega update is not counted.
                return conexion.Execute("update flujoRemision set estatus = @entregado, fechaEstatus = now() where tipoElemento = @tipo and idRemision = @idTraspaso",
                    new { idTraspaso, tipo = (int)TipoElemento.TRASPASO, entregado = (int)FlujoPedido.ENTREGADO });
            }
        }

        public int numeroViajesActual(long idTraspaso)
        {
            using (var conexion = Conexion.abrir())
            {
                return RemisionModelo.numeroViajes(conexion, TipoElemento.TRASPASO, idTraspaso);
            }
        }

        public List<FlujoTraspaso> obtenerFlujosTraspaso(long idTraspaso)
        {
            using (var conexion = Conexion.abrir())
            {
                // This passes 0 as the trip number, where buscar raises 0 to 1.
                return RemisionModelo.flujos<FlujoTraspaso>(conexion, TipoElemento.TRASPASO, idTraspaso, 0);
            }
        }

        /// <summary>One trip of the traspaso with the products it carries; null if the trip does not exist.</summary>
        public FlujoTraspaso obtenerFlujoTraspaso(long idTraspaso, int numeroViaje)
        {
            using (var conexion = Conexion.abrir())
            {
                FlujoTraspaso flujo = RemisionModelo.flujos<FlujoTraspaso>(conexion, TipoElemento.TRASPASO, idTraspaso, numeroViaje).FirstOrDefault();
                if (flujo != null)
                {
                    // The trip's products are loaded only when the trip exists.
                    flujo.productosViaje = RemisionModelo.productosViaje(conexion, TipoElemento.TRASPASO, idTraspaso, numeroViaje);
                }
                return flujo;
            }
        }

        public int regresarFlujoTraspasos(long idTraspaso, FlujoPedido estatus, int numeroViaje)
        {
            using (var conexion = Conexion.abrir())
            {
                return RemisionModelo.cambiarEstatusFlujo(conexion, TipoElemento.TRASPASO, idTraspaso, estatus, numeroViaje);
            }
        }

        /// <summary>Adds trips up to the flow's numeroViaje, each still to configure; returns the first trip, or null when none was added.</summary>
        public FlujoTraspaso replicarFlujo(FlujoTraspaso flujo, bool esFaltante)
        {
            using (var conexion = Conexion.abrir())
            {
                long idTraspaso = flujo.idRemision;
                // The trip count, the esFaltante flag and the flow's pagado value go to
                // agregarViajes. Null is returned when it adds no trip.
                if (RemisionModelo.agregarViajes(conexion, TipoElemento.TRASPASO, idTraspaso, flujo.numeroViaje, esFaltante, flujo.pagado) == 0) return null;
                // After adding trips, the result is trip 1, not the last trip added.
                return RemisionModelo.flujos<FlujoTraspaso>(conexion, TipoElemento.TRASPASO, idTraspaso, 1).FirstOrDefault();
            }
        }

        /// <summary>The products of the traspaso, in the order they were captured.</summary>
        public List<ProductoTraspaso> productosTraspaso(long idTraspaso)
        {
            using (var conexion = Conexion.abrir())
            {
                // This is the same query buscar uses for the products, ordered by their ids.
                return conexion.Query<ProductoTraspaso>("select * from productoTraspaso where idTraspaso = @idTraspaso order by idProductoTraspaso",
                    new { idTraspaso }).ToList();
            }
        }
    }
}
