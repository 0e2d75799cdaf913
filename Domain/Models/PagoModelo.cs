/*
 * Records and reverses payments with Dapper on PostgreSQL. Single payments go into pago through
 * insertar, which runs on a caller's connection and transaction so several rows share one commit.
 * Consolidated payments write one pagoConsolidado row per element, all under one group id taken
 * from a sequence. despagar undoes an element's own payments and stores the reversal as a numbered
 * despago, and the read methods return DataTables or entities. Methods that write several rows
 * open the connection themselves and commit only after every statement has succeeded.
 */
using System.Collections.Generic;
using System.Data;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Payments of remisiones, tickets, rentals and shipments, single or consolidated (several elements at once).
    /// </summary>
    public class PagoModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>The elements of the consolidated payments that include the element, with their share.</summary>
        public DataTable buscarPagoConsolidado(long idElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // The subquery finds every group the element belongs to, and the outer query
                // returns all rows of those groups in insertion order, the element's own row
                // included. Quoted aliases keep mixed-case column names, since PostgreSQL returns
                // unquoted ones in lower case.
                tabla.Load(conexion.ExecuteReader(@"select idPagoConsolidado as ""idPagoConsolidado"", idElemento as ""idElemento"",
                    consecutivoElemento as ""consecutivoElemento"", monto, elemento, fechaElemento as ""fechaElemento"", tipoElemento as ""tipoElemento"",
                    idSucursalElemento as ""idSucursalElemento"", totalConsolidado as ""totalConsolidado"", referencia, usuario, fecha
                    from pagoConsolidado where idPagoConsolidado in (select idPagoConsolidado from pagoConsolidado where idElemento = @idElemento)
                    order by idPagoConsolidadoElemento", new { idElemento }));
                return tabla;
            }
        }

        public Despago despago(int idDespago)
        {
            using (var conexion = Conexion.abrir())
            {
                // Returns null when the id does not exist.
                return conexion.QueryFirstOrDefault<Despago>("select * from despago where idDespago = @idDespago", new { idDespago });
            }
        }

        /// <summary>
        /// Takes back the payments of a remisión or ticket: deletes its own payments, leaves it unpaid and stores the
        /// despago for their sum under the next consecutivo, all or nothing; returns the stored despago.
        /// </summary>
        public Despago despagar(Despago despago, long idElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // One parameter object serves every statement. The remision and ticket kinds
                    // are included so the SQL can tell which table to reset.
                    var valores = new { idElemento, elemento = (int)despago.elemento, despago.consecutivoElemento, despago.motivo, despago.usuarioCreacion,
                        creado = (int)EstatusVentas.CREADO, remision = (int)Elemento.REMISION, ticket = (int)Elemento.TICKET };
                    // The exclusive lock lasts until commit, so concurrent reversals cannot read
                    // the same max(consecutivo). That max is counted over the whole table, not per
                    // element.
                    conexion.Execute("lock table despago in exclusive mode", null, transaccion);
                    // monto is the sum of the element's payments, read before they are deleted
                    // below, and 0 when it had none; for example, payments of 100 and 50 give a
                    // despago of 150. returning * fills the Despago from the stored row.
                    Despago guardado = conexion.QuerySingle<Despago>(@"insert into despago (consecutivo, elemento, idElemento, consecutivoElemento, monto, motivo, usuarioCreacion)
                        values ((select coalesce(max(consecutivo), 0) + 1 from despago), @elemento, @idElemento, @consecutivoElemento,
                        (select coalesce(sum(monto), 0) from pago where idElemento = @idElemento and elemento = @elemento), @motivo, @usuarioCreacion) returning *",
                        valores, transaccion);
                    // Only the element's own pago rows are deleted; pagoConsolidado rows that
                    // include it are not touched.
                    conexion.Execute("delete from pago where idElemento = @idElemento and elemento = @elemento", valores, transaccion);
                    // The @elemento = @remision test makes this a no-op unless the element is a
                    // remisión. The ticket update below works the same way, so any other kind of
                    // element only loses its payments.
                    conexion.Execute(@"update remision set estatus = @creado, pagado = false, usuarioPago = null, idSucursalPago = null, fechaPago = null
                        where @elemento = @remision and idRemision = @idElemento", valores, transaccion);
                    conexion.Execute("update ticket set estatus = @creado, pagado = false, fechaPago = null where @elemento = @ticket and idTicket = @idElemento",
                        valores, transaccion);
                    transaccion.Commit();
                    return guardado;
                }
            }
        }

        /// <summary>Whether the element already has a payment of its own that is not partial, or one within a consolidated one.</summary>
        public bool elementoPagado(long idElemento, Elemento elemento, int consecutivo)
        {
            using (var conexion = Conexion.abrir())
            {
                // Partial payments do not count as paid, but any consolidated row for the element
                // does, whatever its status.
                return conexion.ExecuteScalar<bool>(@"select exists (select 1 from pago where idElemento = @idElemento and elemento = @elemento and estatus <> @parcial)
                    or exists (select 1 from pagoConsolidado where idElemento = @idElemento and elemento = @elemento)",
                    new { idElemento, elemento = (int)elemento, parcial = (int)EstatusPago.PARCIAL });
            }
        }

        /// <summary>Stores the payments, all or none.</summary>
        public bool pagar(List<Pago> pagos, bool replica)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // All inserts share one transaction: if any throws, Commit is skipped and none
                    // is kept. An empty list commits nothing and still returns true.
                    foreach (Pago pago in pagos)
                    {
                        insertar(conexion, pago, transaccion);
                    }
                    transaccion.Commit();
                    return true;
                }
            }
        }

        /// <summary>Stores the elements paid together under one new consolidated id, which it returns.</summary>
        public long pagoConsolidado(List<PagoConsolidado> elementos)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // Taken before the inserts, and every element row gets this same id. A
                    // sequence value is not given back on rollback, so a failed consolidation
                    // leaves a gap. An empty list still returns a new id with no rows.
                    long idPagoConsolidado = conexion.ExecuteScalar<long>("select nextval('pagoConsolidado_grupo')", null, transaccion);
                    foreach (PagoConsolidado elemento in elementos)
                    {
                        conexion.Execute(@"insert into pagoConsolidado (idPagoConsolidado, idElemento, elemento, tipoElemento, consecutivoElemento,
                            fechaElemento, idSucursalElemento, monto, totalConsolidado, referencia, esFrente, estatus, usuario, usuarioReportar, fecha)
                            values (@idPagoConsolidado, @idElemento, @elemento, @tipoElemento, @consecutivoElemento, @fechaElemento, @idSucursalElemento,
                            @monto, @totalConsolidado, @referencia, @esFrente, @estatus, @usuario, @usuarioReportar, @fecha)",
                            new { idPagoConsolidado, elemento.idElemento, elemento = (int)elemento.elemento, tipoElemento = (int)elemento.tipoElemento,
                                elemento.consecutivoElemento, elemento.fechaElemento, elemento.idSucursalElemento, elemento.monto, elemento.totalConsolidado,
                                elemento.referencia, elemento.esFrente, estatus = (int)elemento.estatus, elemento.usuario, elemento.usuarioReportar, elemento.fecha },
                            transaccion);
                    }
                    transaccion.Commit();
                    return idPagoConsolidado;
                }
            }
        }

        /// <summary>
        /// The element's payments (of that kind of element, when one is given) with the payment form's and branch's
        /// names. Their estatus is 1: the payment screen adds the rows still to store with 0.
        /// </summary>
        public DataTable pagosElemento(long idElemento, Elemento elemento = Elemento.todos)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // estatus is the constant 1 for every stored row. An element kind whose int value
                // is -1 removes the kind filter, listing payments of every kind with that id.
                tabla.Load(conexion.ExecuteReader(@"select p.idPago as ""idPago"", p.idFormaPago as ""idFormaPago"", coalesce(f.descripcion, '') as descripcion,
                    p.monto, p.referencia, p.comision, p.cambio, 1 as estatus, p.fecha, p.usuario, coalesce(s.abreviatura, '') as abreviatura,
                    p.numeroViaje as ""numeroViaje"", p.elemento, p.idElemento as ""idElemento"", p.consecutivoElemento as ""consecutivoElemento""
                    from pago p left join formaPago f on f.idFormaPago = p.idFormaPago left join sucursal s on s.idSucursal = p.idSucursal
                    where p.idElemento = @idElemento and (@elemento = -1 or p.elemento = @elemento) order by p.idPago",
                    new { idElemento, elemento = (int)elemento }));
                return tabla;
            }
        }

        /// <summary>
        /// Runs on the caller's connection and transaction, neither opening nor committing, and
        /// returns the new idPago. A payment without formaPago stores a null form.
        /// </summary>
        internal static long insertar(IDbConnection conexion, Pago pago, IDbTransaction transaccion)
        {
            return conexion.ExecuteScalar<long>(@"insert into pago (idElemento, elemento, consecutivoElemento, fechaElemento, idSucursal, idSucursalElemento,
                idFormaPago, monto, comision, cambio, referencia, estatus, numeroViaje, maquina, usuario, usuarioReportar, fecha)
                values (@idElemento, @elemento, @consecutivoElemento, @fechaElemento, @idSucursal, @idSucursalElemento, @idFormaPago, @monto, @comision,
                @cambio, @referencia, @estatus, @numeroViaje, @maquina, @usuario, @usuarioReportar, @fecha) returning idPago",
                new { pago.idElemento, elemento = (int)pago.elemento, pago.consecutivoElemento, pago.fechaElemento, pago.idSucursal, pago.idSucursalElemento,
                    idFormaPago = pago.formaPago?.idFormaPago, pago.monto, pago.comision, pago.cambio, pago.referencia, estatus = (int)pago.estatus,
                    pago.numeroViaje, pago.maquina, pago.usuario, pago.usuarioReportar, pago.fecha }, transaccion);
        }
    }
}
