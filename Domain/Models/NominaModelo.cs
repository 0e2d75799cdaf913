/*
 * Data access for payroll periods (nomina), their computed movements, payroll concepts and
 * employee savings plans, each public method on its own connection. guardar creates a period, then
 * procesarNomina fills movimientoNomina for it inside one transaction from consumos, loans,
 * savings, extra days and vacations. It marks consumo and loan instalments as processed and adds
 * the deducted savings to each plan. A rerun first undoes those plan totals and deletes the
 * period's movements, so it rebuilds rather than duplicates. nominaPorId, movimientosNomina and
 * the savings queries read those movements back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class NominaModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// n.idSucursal is repeated as the last column so Dapper's split on idSucursal starts the
        /// Sucursal there; that Sucursal carries only its id, while the Nomina keeps every nomina
        /// column.
        /// </summary>
        private const string selectNomina = "select n.*, n.idSucursal from nomina n";

        /// <summary>
        /// Multi-map callback for the Nomina/Sucursal queries: hangs the split-off Sucursal on the
        /// period and returns the period as the row's result.
        /// </summary>
        private static Nomina conSucursal(Nomina nomina, Sucursal sucursal)
        {
            nomina.sucursal = sucursal;
            return nomina;
        }

        /// <summary>The periods of a branch for a year; idSucursal -1 (SELECCIONE) gives every branch, estatus -1 (or todas) every status.</summary>
        public List<Nomina> listaNomina(long idSucursal, bool todas, int estatus, int anio)
        {
            // A -1 branch drops the branch filter, and todas or a -1 estatus drops the status
            // filter. identificador / 100 is compared with the year, so with integer division
            // 202415 matches anio 2024. The left join keeps periods whose branch row is missing;
            // here the Sucursal also gets descripcion, which is copied to sucursalStr too.
            using (var conexion = Conexion.abrir())
                return conexion.Query<Nomina, Sucursal, Nomina>(@"select n.*, s.descripcion as sucursalStr, n.idSucursal, s.descripcion
                    from nomina n left join sucursal s on s.idSucursal = n.idSucursal
                    where (@idSucursal = -1 or n.idSucursal = @idSucursal) and n.identificador / 100 = @anio and (@todas or @estatus = -1 or n.estatus = @estatus)
                    order by n.identificador desc, n.idNomina desc", conSucursal, new { idSucursal, todas, estatus, anio }, splitOn: "idSucursal").ToList();
        }

        /// <summary>The period of the branch whose dates hold the given day.</summary>
        public Nomina nominaPorFecha(DateTime fecha, long idSucursal)
        {
            // Only dates are compared, so times on fecha and on the period bounds are ignored.
            // Cancelled periods are skipped, the highest idNomina wins when several match, and
            // null comes back when none covers the day.
            using (var conexion = Conexion.abrir())
                return conexion.Query<Nomina, Sucursal, Nomina>(selectNomina + @" where n.idSucursal = @idSucursal and n.estatus <> @cancelada
                    and @fecha::date between n.fechaInicio::date and n.fechaFin::date order by n.idNomina desc",
                    conSucursal, new { fecha, idSucursal, cancelada = (int)EstatusNomina.NOMINA_CANCELADA }, splitOn: "idSucursal").FirstOrDefault();
        }

        /// <summary>The period with its payroll movements.</summary>
        public Nomina nominaPorId(long idNomina)
        {
            using (var conexion = Conexion.abrir())
            {
                // Null when the id does not exist, and then no movements are queried.
                var nomina = conexion.Query<Nomina, Sucursal, Nomina>(selectNomina + " where n.idNomina = @idNomina",
                    conSucursal, new { idNomina }, splitOn: "idSucursal").FirstOrDefault();
                // Movements are read on the same connection, in id order.
                if (nomina != null)
                    nomina.movimientos = conexion.Query<MovimientoNomina>("select * from movimientoNomina where idNomina = @idNomina order by idMovimientoNomina",
                        new { idNomina }).ToList();
                return nomina;
            }
        }

        /// <summary>
        /// The period's payroll movements with their employee, as empleado / concepto / modo / monto / origen; modo is the
        /// TipoMovimientoFinanciero's name, and monto is positive for an INGRESO and negative for an EGRESO.
        /// </summary>
        public DataTable movimientosNomina(long idNomina)
        {
            using (var conexion = Conexion.abrir())
            {
                // The table's columns are the five aliases; Load reads every row before the
                // connection is disposed.
                var tabla = new DataTable();
                // PostgreSQL arrays start at 1, so modo + 1 indexes the Enum.GetNames list: modo 0
                // takes the first name, modo 1 the second, and a modo past the end gives null. An
                // EGRESO of 150 shows as -150 and an INGRESO of 150 as 150. If any name part is
                // null the concatenation is null, so empleado comes out null. Rows sort by
                // employee name (column 1), then by id.
                tabla.Load(conexion.ExecuteReader(@"select trim(p.nombre || ' ' || p.apellidoPaterno || ' ' || p.apellidoMaterno) as empleado,
                    coalesce(m.descripcionConcepto, m.codigoConcepto, '') as concepto, (@modos::text[])[m.modo + 1] as modo,
                    case when m.modo = @egreso then -m.monto else m.monto end as monto, m.origen
                    from movimientoNomina m left join empleado e on e.idEmpleado = m.idEmpleado left join persona p on p.idPersona = e.idPersona
                    where m.idNomina = @idNomina order by 1, m.idMovimientoNomina",
                    new { idNomina, modos = Enum.GetNames(typeof(TipoMovimientoFinanciero)), egreso = (int)TipoMovimientoFinanciero.EGRESO }));
                return tabla;
            }
        }

        /// <summary>Stores a new period or the status of an existing one; returns its id.</summary>
        public long guardar(Nomina nomina)
        {
            using (var conexion = Conexion.abrir())
            {
                // A positive id means the period exists: only status and modification fields
                // change, while dates, branch and identificador stay as stored.
                if (nomina.idNomina > 0)
                {
                    conexion.Execute("update nomina set estatus = @estatus, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion where idNomina = @idNomina",
                        new { nomina.idNomina, estatus = (int)nomina.estatus, nomina.usuarioModificacion, nomina.fechaModificacion });
                    return nomina.idNomina;
                }
                // A new period needs nomina.sucursal set, or building the parameters throws
                // NullReferenceException. The generated id is written back to the period as well
                // as returned.
                nomina.idNomina = conexion.ExecuteScalar<long>(@"insert into nomina (fechaBase, idSucursal, fechaInicio, fechaFin, semana, identificador, estatus,
                    usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion) values (@fechaBase, @idSucursal, @fechaInicio, @fechaFin, @semana,
                    @identificador, @estatus, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idNomina",
                    new { nomina.fechaBase, nomina.sucursal.idSucursal, nomina.fechaInicio, nomina.fechaFin, nomina.semana, nomina.identificador,
                        estatus = (int)nomina.estatus, nomina.usuarioCreacion, nomina.fechaCreacion, nomina.usuarioModificacion, nomina.fechaModificacion });
                return nomina.idNomina;
            }
        }

        /// <summary>
        /// Computes the period's payroll movements (all employees of its branch, or only idEmpleado): the
        /// approved consumos' and the loans' instalments that fall in the period are deducted (EGRESO) and marked processed, approved
        /// savings are deducted and added to what each plan has saved, extra days sent to payroll and
        /// vacations or disabilities paid in the period are perceptions (INGRESO). Returns the number of movements.
        /// </summary>
        public long procesarNomina(Nomina nomina, long idEmpleado)
        {
            // The parameters are built before any connection opens, so a null nomina.sucursal
            // throws before anything changes. An idEmpleado of 0 means every employee of the
            // branch in every statement.
            var valores = new
            {
                nomina.idNomina, nomina.sucursal.idSucursal, nomina.fechaInicio, nomina.fechaFin, idEmpleado,
                egreso = (int)TipoMovimientoFinanciero.EGRESO, ingreso = (int)TipoMovimientoFinanciero.INGRESO,
                aprobado = (int)EstatusPrestamo.AP, registrado = (int)EstatusMovimientoPrestamoAhorro.AC, pendiente = (int)EstatusMovimientoPrestamoAhorro.PENDIENTE,
                procesado = (int)EstatusMovimientoPrestamoAhorro.PROCESADO, ahorroAprobado = (int)EstatusAhorro.APROBADO,
                diaNomina = (int)EstatusDiaExtra.NOMINA, autorizada = (int)EstatusVacacionesIncapacidades.AUTORIZADA,
                enCurso = (int)EstatusVacacionesIncapacidades.EN_CURSO, reincorporada = (int)EstatusVacacionesIncapacidades.REINCORPORADA
            };
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                // If any statement throws, Commit is never reached and disposing the transaction
                // rolls it back, leaving the earlier movements and plan totals untouched.
                using (var transaccion = conexion.BeginTransaction())
                {
                    // Savings from an earlier run are first taken off each plan and those
                    // movements deleted, so a rerun does not count savings twice: a plan at 500
                    // saving 100 goes to 600, and a rerun takes it back to 500 and again to 600.
                    // Consumo and loan instalments enter when fechaInicial falls in the period and
                    // their status is registered, pending or processed, so those processed by an
                    // earlier run come back. Each approved plan adds its montoAhorro with no date
                    // check. Last, linked instalments are marked processed and each plan adds what
                    // was deducted, stamping now().
                    conexion.Execute(@"
                        update ahorro a set montoAhorrado = a.montoAhorrado - m.monto from movimientoNomina m
                            where m.idNomina = @idNomina and m.origen = 'AHORRO' and m.idEntidad = a.idAhorro and (@idEmpleado = 0 or m.idEmpleado = @idEmpleado);
                        delete from movimientoNomina where idNomina = @idNomina and (@idEmpleado = 0 or idEmpleado = @idEmpleado);
                        insert into movimientoNomina (idNomina, idEmpleado, codigoConcepto, descripcionConcepto, modo, monto, origen, idEntidad)
                            select @idNomina, c.idEmpleado, c.codigoConcepto, cn.descripcion, @egreso, m.montoCobrar, 'CONSUMO', m.idMovimientoConsumo
                            from movimientoConsumo m join consumo c on c.idConsumo = m.idConsumo left join conceptoNomina cn on cn.codigoConcepto = c.codigoConcepto
                            where c.idSucursal = @idSucursal and c.estatus = @aprobado and m.estatus in (@registrado, @pendiente, @procesado)
                            and m.fechaInicial::date between @fechaInicio::date and @fechaFin::date and (@idEmpleado = 0 or c.idEmpleado = @idEmpleado);
                        insert into movimientoNomina (idNomina, idEmpleado, codigoConcepto, descripcionConcepto, modo, monto, origen, idEntidad)
                            select @idNomina, p.idEmpleado, null, 'PRESTAMO', @egreso, m.montoCobrar, 'PRESTAMO', m.idMovimientoPrestamo
                            from movimientoPrestamo m join prestamo p on p.idPrestamo = m.idPrestamo
                            where p.idSucursal = @idSucursal and m.estatus in (@registrado, @pendiente, @procesado)
                            and m.fechaInicial::date between @fechaInicio::date and @fechaFin::date and (@idEmpleado = 0 or p.idEmpleado = @idEmpleado);
                        insert into movimientoNomina (idNomina, idEmpleado, codigoConcepto, descripcionConcepto, modo, monto, origen, idEntidad)
                            select @idNomina, a.idEmpleado, null, 'AHORRO', @egreso, a.montoAhorro, 'AHORRO', a.idAhorro from ahorro a
                            where a.idSucursal = @idSucursal and a.estatus = @ahorroAprobado and (@idEmpleado = 0 or a.idEmpleado = @idEmpleado);
                        insert into movimientoNomina (idNomina, idEmpleado, codigoConcepto, descripcionConcepto, modo, monto, origen, idEntidad)
                            select @idNomina, d.idEmpleado, null, 'DIA EXTRA', @ingreso, d.monto, 'DIA_EXTRA', d.idDiaExtra from diaExtra d
                            where d.idSucursal = @idSucursal and d.estatus = @diaNomina and d.fechaNomina::date between @fechaInicio::date and @fechaFin::date
                            and (@idEmpleado = 0 or d.idEmpleado = @idEmpleado);
                        insert into movimientoNomina (idNomina, idEmpleado, codigoConcepto, descripcionConcepto, modo, monto, origen, idEntidad)
                            select @idNomina, v.idEmpleado, v.codigoConcepto, cn.descripcion, @ingreso, v.monto, 'VACACIONES', v.idVacacionesIncapacidad
                            from vacacionesIncapacidad v left join conceptoNomina cn on cn.codigoConcepto = v.codigoConcepto
                            where v.idSucursal = @idSucursal and v.estatus in (@autorizada, @enCurso, @reincorporada)
                            and v.fechaPago::date between @fechaInicio::date and @fechaFin::date and (@idEmpleado = 0 or v.idEmpleado = @idEmpleado);
                        update movimientoConsumo set estatus = @procesado from movimientoNomina m
                            where m.idNomina = @idNomina and m.origen = 'CONSUMO' and m.idEntidad = movimientoConsumo.idMovimientoConsumo;
                        update movimientoPrestamo set estatus = @procesado from movimientoNomina m
                            where m.idNomina = @idNomina and m.origen = 'PRESTAMO' and m.idEntidad = movimientoPrestamo.idMovimientoPrestamo;
                        update ahorro a set montoAhorrado = a.montoAhorrado + m.monto, fechaUltimoMovimiento = now() from movimientoNomina m
                            where m.idNomina = @idNomina and m.origen = 'AHORRO' and m.idEntidad = a.idAhorro and (@idEmpleado = 0 or m.idEmpleado = @idEmpleado);",
                        valores, transaccion);
                    // The count runs inside the transaction, so it sees the rows just inserted;
                    // with an idEmpleado only that employee's movements count.
                    long movimientos = conexion.ExecuteScalar<long>("select count(*) from movimientoNomina where idNomina = @idNomina and (@idEmpleado = 0 or idEmpleado = @idEmpleado)",
                        valores, transaccion);
                    transaccion.Commit();
                    return movimientos;
                }
            }
        }

        /// <summary>
        /// Moves a week's periods between the branch and the central database. Both are this one database, so
        /// sending leaves the period as it is, and receiving marks the branch's migrated periods of that week
        /// as downloaded. False when there is nothing to send or receive.
        /// </summary>
        public bool migrarDescargarMovimientosNomina(Nomina nomina, long idSucursal, ModoMovimiento modoMovimiento, int identificador)
        {
            // Sending touches no table and returns true whenever a period was given.
            if (modoMovimiento == ModoMovimiento.Enviar)
                return nomina != null;
            using (var conexion = Conexion.abrir())
            {
                // Only that week's periods of the branch in NOMINA_MIGRAR move to
                // NOMINA_DESCARGADA; this update and the check below run separately, without a
                // transaction.
                conexion.Execute("update nomina set estatus = @descargada, fechaModificacion = now() where identificador = @identificador and idSucursal = @idSucursal and estatus = @migrar",
                    new { identificador, idSucursal, descargada = (int)EstatusNomina.NOMINA_DESCARGADA, migrar = (int)EstatusNomina.NOMINA_MIGRAR });
                // True when the branch has any period with that identificador, whatever its
                // status, so it can be true even when the update changed nothing.
                return conexion.ExecuteScalar<bool>("select count(*) > 0 from nomina where identificador = @identificador and idSucursal = @idSucursal",
                    new { identificador, idSucursal });
            }
        }

        /// <summary>Payroll concepts; with soloConceptosUsuario only those given to the user, and always the placeholder "000".</summary>
        public List<ConceptoNomina> listaConceptosNomina(bool soloActivos, bool soloConceptosUsuario, List<UsuarioConcepto> conceptosUsuario)
        {
            // A null list acts as empty. With soloConceptosUsuario and no codes, any() over the
            // empty array matches nothing and only "000" is returned. Vacation concepts are always
            // left out here.
            var codigos = (conceptosUsuario ?? new List<UsuarioConcepto>()).Select(x => x.codigoConcepto).ToArray();
            using (var conexion = Conexion.abrir())
                return conexion.Query<ConceptoNomina>(@"select * from conceptoNomina where not vacaciones and (not @soloActivos or activo)
                    and (not @soloConceptosUsuario or codigoConcepto = '000' or codigoConcepto = any(@codigos)) order by codigoConcepto",
                    new { soloActivos, soloConceptosUsuario, codigos }).ToList();
        }

        public List<ConceptoNomina> listaConceptosVacaciones()
        {
            // The placeholder "000" is included only if it is active too.
            using (var conexion = Conexion.abrir())
                return conexion.Query<ConceptoNomina>("select * from conceptoNomina where (vacaciones or codigoConcepto = '000') and activo order by codigoConcepto").ToList();
        }

        public List<UsuarioConcepto> conceptosUsuario(string username)
        {
            // Returns every concept row assigned to exactly this username, or an empty list when
            // there are none.
            using (var conexion = Conexion.abrir())
                return conexion.Query<UsuarioConcepto>("select * from usuarioConcepto where username = @username", new { username }).ToList();
        }

        /// <summary>The plan with its employee (salary, adjustment and branch) and, as detalles, its payroll movements one a line.</summary>
        private const string selectAhorro = @"select a.*, " + EmpleadoModelo.nombreEmpleado + @" as empleadoStr,
            (select string_agg(to_char(n.fechaInicio, 'DD/MM/YYYY') || ' - ' || to_char(n.fechaFin, 'DD/MM/YYYY') || ': ' || to_char(m.monto, 'FM999,999,990.00'),
                E'\r\n' order by n.fechaInicio) from movimientoNomina m join nomina n on n.idNomina = m.idNomina
                where m.origen = 'AHORRO' and m.idEntidad = a.idAhorro) as detalles,
            e.idEmpleado, e.codigo, e.sueldo, e.ajuste, e.idSucursal, a.idSucursal
            from ahorro a join empleado e on e.idEmpleado = a.idEmpleado left join persona p on p.idPersona = e.idPersona";

        /// <summary>
        /// Each row splits into plan, employee, employee's branch and plan's branch at the trailing
        /// e.idEmpleado, e.idSucursal and a.idSucursal columns. The callback sets the first
        /// Sucursal on the employee and the second on the plan. detalles gives one CRLF-separated
        /// line per period with the saved amount, a monto of 1250 showing as 1,250.00, ordered by
        /// period start. It is null when the plan has no payroll movements.
        /// </summary>
        private static List<Ahorro> consultarAhorros(string condicion, object valores)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Ahorro, Empleado, Sucursal, Sucursal, Ahorro>(selectAhorro + condicion,
                    (a, e, se, s) => { e.sucursal = se; a.empleado = e; a.sucursal = s; return a; }, valores, splitOn: "idEmpleado,idSucursal,idSucursal").ToList();
        }

        /// <summary>The employee's savings plans (every employee's for 0) of the branch, newest first.</summary>
        public List<Ahorro> buscarAhorros(long idEmpleado, long idSucursal)
        {
            // idEmpleado 0 lists every employee's plans, but the branch filter always applies.
            return consultarAhorros(" where (@idEmpleado = 0 or a.idEmpleado = @idEmpleado) and a.idSucursal = @idSucursal order by a.idAhorro desc", new { idEmpleado, idSucursal });
        }

        public Ahorro obtenerAhorro(long idAhorro)
        {
            // Null when no plan has this id.
            return consultarAhorros(" where a.idAhorro = @idAhorro", new { idAhorro }).FirstOrDefault();
        }

        /// <summary>Stores a new plan, or updates one (only its status and pause when actualizarSoloEstatus); returns it as stored.</summary>
        public Ahorro guardaAhorro(Ahorro ahorro)
        {
            // ahorro.empleado must be set; a null sucursal stores a null branch.
            var valores = new
            {
                ahorro.idAhorro, ahorro.empleado.idEmpleado, idSucursal = ahorro.sucursal?.idSucursal, ahorro.fechaInicio, ahorro.fechaUltimoMovimiento,
                ahorro.inicioOmision, ahorro.finOmision, ahorro.montoAhorro, ahorro.montoAhorrado, estatus = (int)ahorro.estatus, ahorro.autoriza,
                ahorro.comentarios, ahorro.usuarioCreacion, ahorro.fechaCreacion, ahorro.usuarioModificacion, ahorro.fechaModificacion
            };
            using (var conexion = Conexion.abrir())
            {
                long idAhorro = ahorro.idAhorro;
                // An id of 0 inserts a new plan and takes the generated id; any other id updates
                // the row. The full update leaves employee, branch, fechaInicio and
                // fechaUltimoMovimiento as stored, and actualizarSoloEstatus also leaves amounts,
                // authorisation and comments as stored.
                if (idAhorro == 0)
                    idAhorro = conexion.ExecuteScalar<long>(@"insert into ahorro (idEmpleado, idSucursal, fechaInicio, fechaUltimoMovimiento, inicioOmision, finOmision,
                        montoAhorro, montoAhorrado, estatus, autoriza, comentarios, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion)
                        values (@idEmpleado, @idSucursal, @fechaInicio, @fechaUltimoMovimiento, @inicioOmision, @finOmision, @montoAhorro, @montoAhorrado,
                        @estatus, @autoriza, @comentarios, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idAhorro", valores);
                else if (ahorro.actualizarSoloEstatus)
                    conexion.Execute(@"update ahorro set estatus = @estatus, inicioOmision = @inicioOmision, finOmision = @finOmision,
                        usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion where idAhorro = @idAhorro", valores);
                else
                    conexion.Execute(@"update ahorro set montoAhorro = @montoAhorro, montoAhorrado = @montoAhorrado, inicioOmision = @inicioOmision,
                        finOmision = @finOmision, estatus = @estatus, autoriza = @autoriza, comentarios = @comentarios,
                        usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion where idAhorro = @idAhorro", valores);
                // Reads the plan back through obtenerAhorro on a second connection, so the caller
                // gets stored values and the joined employee rather than the object it passed.
                // Null if an update matched no row.
                return obtenerAhorro(idAhorro);
            }
        }
    }
}
