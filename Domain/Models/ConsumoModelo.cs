/*
 * Stores employee consumos, each tied to a payroll concept with products and an instalment
 * schedule, and reads them back with the amount still owed. Every read goes through consultar,
 * which appends a where clause to selectConsumo and maps each row to a consumo with its employee
 * and branch. consumoPorId and consumoPorConsecutivo then pass that result to completo, which
 * loads products and instalments. guardar writes the consumo, its products and its schedule in one
 * transaction, and both guardarMovimientos entry points end in the private helper that inserts or
 * updates each instalment.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class ConsumoModelo
    {
        private const string selectConsumo = @"select c.*, " + EmpleadoModelo.nombreEmpleado + @" as empleadoStr, cn.descripcion as conceptoStr,
            c.monto - coalesce(pagado.monto, 0) as montoRestante, coalesce(pagado.periodos, 0) as periodoActual,
            e.idEmpleado, e.codigo, e.estatus, c.idSucursal
            from consumo c join empleado e on e.idEmpleado = c.idEmpleado left join persona p on p.idPersona = e.idPersona
            left join conceptoNomina cn on cn.codigoConcepto = c.codigoConcepto
            left join lateral (select sum(m.montoCobrar) as monto, count(*) as periodos from movimientoConsumo m
                where m.idConsumo = c.idConsumo and m.estatus = @procesado) pagado on true";

        /// <summary>
        /// The trailing e.idEmpleado … c.idSucursal columns repeat ones already in c.*. Dapper
        /// looks for split columns from the end of the row, so the employee gets idEmpleado, codigo
        /// and estatus, and the branch gets only idSucursal. The same branch object is set on both
        /// the employee and the consumo.
        /// </summary>
        private static List<Consumo> consultar(string condicion, object valores)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Consumo, Empleado, Sucursal, Consumo>(selectConsumo + condicion,
                    (c, e, s) => { e.sucursal = s; c.empleado = e; c.sucursal = s; return c; }, valores, splitOn: "idEmpleado,idSucursal").ToList();
        }

        /// <summary>The consumo with its products and its payment schedule.</summary>
        private static Consumo completo(Consumo consumo)
        {
            // A null consumo, such as one from a lookup with no match, passes through as null
            // without opening a connection.
            if (consumo == null)
                return null;
            using (var conexion = Conexion.abrir())
            {
                consumo.productos = conexion.Query<ProductoConsumo>("select * from productoConsumo where idConsumo = @idConsumo order by idProductoConsumo", new { consumo.idConsumo }).ToList();
                // Instalments come in date order, and ties are broken by id.
                consumo.movimientos = conexion.Query<MovimientoConsumo>("select * from movimientoConsumo where idConsumo = @idConsumo order by fechaInicial, idMovimientoConsumo", new { consumo.idConsumo }).ToList();
            }
            return consumo;
        }

        /// <summary>The consumos of an employee (0: every employee) of a branch, newest first; optionally of one status and of the user's concepts only.</summary>
        public List<Consumo> listadoConsumos(long idEmpleado, long idSucursal, EstatusPrestamo? estatus, bool soloConceptosUsuario, List<UsuarioConcepto> conceptosUsuario)
        {
            // A null concept list becomes an empty array; with soloConceptosUsuario true and no
            // codes, any() over the empty array is false and no consumo is returned.
            var codigos = (conceptosUsuario ?? new List<UsuarioConcepto>()).Select(x => x.codigoConcepto).ToArray();
            // A zero idEmpleado or a null estatus switches off that filter, and the ::int cast
            // gives the parameter a type for the is null test.
            return consultar(@" where (@idEmpleado = 0 or c.idEmpleado = @idEmpleado) and c.idSucursal = @idSucursal and (@estatus::int is null or c.estatus = @estatus)
                and (not @soloConceptosUsuario or c.codigoConcepto = any(@codigos)) order by c.idConsumo desc",
                new { idEmpleado, idSucursal, estatus = (int?)estatus, soloConceptosUsuario, codigos, procesado = (int)EstatusMovimientoPrestamoAhorro.PROCESADO });
        }

        public Consumo consumoPorId(long idConsumo)
        {
            return completo(consultar(" where c.idConsumo = @idConsumo", new { idConsumo, procesado = (int)EstatusMovimientoPrestamoAhorro.PROCESADO }).FirstOrDefault());
        }

        public Consumo consumoPorConsecutivo(int consecutivo)
        {
            return completo(consultar(" where c.consecutivo = @consecutivo", new { consecutivo, procesado = (int)EstatusMovimientoPrestamoAhorro.PROCESADO }).FirstOrDefault());
        }

        /// <summary>Stores the consumo, and replaces its products (when it carries them) and its payment schedule; returns its id.</summary>
        public long guardar(Consumo consumo)
        {
            using (var conexion = Conexion.abrir())
            {
                // BeginTransaction needs an open connection.
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // consumo.empleado must be set, while a missing sucursal sends a null branch
                    // id.
                    var valores = new
                    {
                        consumo.idConsumo, consumo.empleado.idEmpleado, consumo.codigoConcepto, consumo.idEntidad, consumo.usuarioCorte, consumo.fechaConsumo,
                        consumo.fechaInicio, consumo.fechaFin, consumo.monto, consumo.montoDescuento, tipoDescuento = (int)consumo.tipoDescuento,
                        periodoSemanas = (int)consumo.periodoSemanas, idSucursal = consumo.sucursal?.idSucursal, consumo.autoriza, consumo.comentarios,
                        estatus = (int)consumo.estatus, consumo.usuarioCreacion, consumo.fechaCreacion, consumo.usuarioModificacion, consumo.fechaModificacion
                    };
                    // An update leaves codigoConcepto, idEntidad and the creation fields as they
                    // were; an insert puts the new key on the consumo.
                    if (consumo.idConsumo > 0)
                        conexion.Execute(@"update consumo set idEmpleado = @idEmpleado, usuarioCorte = @usuarioCorte, fechaConsumo = @fechaConsumo, fechaInicio = @fechaInicio,
                            fechaFin = @fechaFin, monto = @monto, montoDescuento = @montoDescuento, tipoDescuento = @tipoDescuento, periodoSemanas = @periodoSemanas,
                            idSucursal = @idSucursal, autoriza = @autoriza, comentarios = @comentarios, estatus = @estatus, usuarioModificacion = @usuarioModificacion,
                            fechaModificacion = @fechaModificacion where idConsumo = @idConsumo", valores, transaccion);
                    else
                        consumo.idConsumo = conexion.ExecuteScalar<long>(@"insert into consumo (idEmpleado, codigoConcepto, idEntidad, usuarioCorte, fechaConsumo, fechaInicio,
                            fechaFin, monto, montoDescuento, tipoDescuento, periodoSemanas, idSucursal, autoriza, comentarios, estatus, usuarioCreacion, fechaCreacion,
                            usuarioModificacion, fechaModificacion) values (@idEmpleado, @codigoConcepto, @idEntidad, @usuarioCorte, @fechaConsumo, @fechaInicio,
                            @fechaFin, @monto, @montoDescuento, @tipoDescuento, @periodoSemanas, @idSucursal, @autoriza, @comentarios, @estatus, @usuarioCreacion,
                            @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idConsumo", valores, transaccion);
                    // Neither statement writes consecutivo, so it is read back from the stored row
                    // inside the same transaction.
                    consumo.consecutivo = conexion.ExecuteScalar<int>("select consecutivo from consumo where idConsumo = @idConsumo", new { consumo.idConsumo }, transaccion);

                    // A null product list leaves the stored products untouched, while an empty
                    // list deletes them all. Products are replaced as a whole, and each one takes
                    // the consumo's codigoConcepto.
                    if (consumo.productos != null)
                    {
                        conexion.Execute("delete from productoConsumo where idConsumo = @idConsumo", new { consumo.idConsumo }, transaccion);
                        foreach (var producto in consumo.productos)
                            conexion.Execute(@"insert into productoConsumo (idConsumo, idProducto, codigoConcepto, codigoInterno, codigoProducto, descripcion, cantidad,
                                cantidadVenta, precio, importe, productoReferencia) values (@idConsumo, @idProducto, @codigoConcepto, @codigoInterno, @codigoProducto,
                                @descripcion, @cantidad, @cantidadVenta, @precio, @importe, @productoReferencia)",
                                new { consumo.idConsumo, producto.idProducto, consumo.codigoConcepto, producto.codigoInterno,
                                    producto.codigoProducto, producto.descripcion, producto.cantidad, producto.cantidadVenta,
                                    producto.precio, producto.importe, producto.productoReferencia }, transaccion);
                    }
                    // The schedule is handled the same way. It is deleted, every instalment gets
                    // this consumo's id (needed for a new consumo), and the helper receives the
                    // consumo's concept as fallback.
                    if (consumo.movimientos != null)
                    {
                        conexion.Execute("delete from movimientoConsumo where idConsumo = @idConsumo", new { consumo.idConsumo }, transaccion);
                        foreach (var movimiento in consumo.movimientos)
                            movimiento.idConsumo = consumo.idConsumo;
                        guardarMovimientos(conexion, transaccion, consumo.movimientos, consumo.codigoConcepto);
                    }
                    // If any statement throws, the transaction is disposed without Commit, and
                    // nothing from this save remains.
                    transaccion.Commit();
                    return consumo.idConsumo;
                }
            }
        }

        /// <summary>Stores the edited instalments of a consumo's schedule (new ones are added).</summary>
        public bool guardarMovimientos(Consumo consumo)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // Only instalments without a consumo id are given this one. The concept
                    // fallback is null, so each instalment keeps its own codigoConcepto.
                    foreach (var movimiento in consumo.movimientos)
                        if (movimiento.idConsumo == 0)
                            movimiento.idConsumo = consumo.idConsumo;
                    guardarMovimientos(conexion, transaccion, consumo.movimientos, null);
                    transaccion.Commit();
                    // Returns true whenever no exception is thrown; failures propagate to the
                    // caller.
                    return true;
                }
            }
        }

        /// <summary>
        /// Writes each instalment in the caller's transaction. An idMovimientoConsumo above 0
        /// updates that row; otherwise the instalment is inserted and its new key is written back
        /// to the object. The update does not change idConsumo or codigoConcepto.
        /// </summary>
        private static void guardarMovimientos(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion, List<MovimientoConsumo> movimientos, string codigoConcepto)
        {
            foreach (var m in movimientos)
            {
                // An instalment's own codigoConcepto wins over the fallback, and enum fields go to
                // the database as ints.
                var valores = new
                {
                    m.idMovimientoConsumo, m.idConsumo, codigoConcepto = m.codigoConcepto ?? codigoConcepto, m.descripcion, m.montoInicial, m.montoCobrar, m.montoFinal,
                    periodoInicial = (int)m.periodoInicial, periodoFinal = (int)m.periodoFinal, m.fechaInicial, m.fechaFinal, estatus = (int)m.estatus,
                    m.usuarioCreacion, m.fechaCreacion, m.usuarioModificacion, m.fechaModificacion
                };
                if (m.idMovimientoConsumo > 0)
                    conexion.Execute(@"update movimientoConsumo set descripcion = @descripcion, montoInicial = @montoInicial, montoCobrar = @montoCobrar,
                        montoFinal = @montoFinal, periodoInicial = @periodoInicial, periodoFinal = @periodoFinal, fechaInicial = @fechaInicial, fechaFinal = @fechaFinal,
                        estatus = @estatus, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion
                        where idMovimientoConsumo = @idMovimientoConsumo", valores, transaccion);
                else
                    m.idMovimientoConsumo = conexion.ExecuteScalar<long>(@"insert into movimientoConsumo (idConsumo, codigoConcepto, descripcion, montoInicial, montoCobrar,
                        montoFinal, periodoInicial, periodoFinal, fechaInicial, fechaFinal, estatus, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion)
                        values (@idConsumo, @codigoConcepto, @descripcion, @montoInicial, @montoCobrar, @montoFinal, @periodoInicial, @periodoFinal, @fechaInicial,
                        @fechaFinal, @estatus, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idMovimientoConsumo", valores, transaccion);
            }
        }
    }
}
