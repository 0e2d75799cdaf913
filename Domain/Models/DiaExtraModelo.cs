/*
 * Lists, looks up and saves employees' extra days, with each row joined to its employee's name,
 * code and branch. All reads go through consultar, which adds a where clause to one shared select
 * and maps each row into a DiaExtra with an Empleado and a Sucursal. Because that select refers to
 * @pagado, every caller must pass a pagado value. guardar inserts when the id is 0 and updates
 * otherwise, and it writes the new id back onto the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class DiaExtraModelo
    {
        /// <summary>
        /// The payroll date text is filled only for paid days and is empty otherwise. The trailing
        /// idEmpleado, codigo and idSucursal are where Dapper splits each row, so the Empleado
        /// carries only its id and code, and the Sucursal only its id.
        /// </summary>
        private const string selectDiaExtra = @"select d.*, " + EmpleadoModelo.nombreEmpleado + @" as empleadoStr,
            case when d.estatus = @pagado then to_char(d.fechaNomina, 'DD/MM/YYYY') else '' end as fechaNominaStr,
            e.idEmpleado, e.codigo, d.idSucursal
            from diaExtra d join empleado e on e.idEmpleado = d.idEmpleado left join persona p on p.idPersona = e.idPersona";

        /// <summary>
        /// ToList reads every row before the connection closes.
        /// </summary>
        private static List<DiaExtra> consultar(string condicion, object valores)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<DiaExtra, Empleado, Sucursal, DiaExtra>(selectDiaExtra + condicion,
                    (d, e, s) => { d.empleado = e; d.sucursal = s; return d; }, valores, splitOn: "idEmpleado,idSucursal").ToList();
        }

        /// <summary>
        /// Extra days whose creation date (with porFechaDiaExtra their extra day, with porFechaNomina their payroll
        /// date) falls in the range; with soloEstatus only those of that status.
        /// </summary>
        public List<DiaExtra> listadoDiasExtra(DateTime fechaInicio, DateTime fechaFin, EstatusDiaExtra estatus, bool soloEstatus, bool porFechaDiaExtra, bool porFechaNomina)
        {
            // porFechaDiaExtra takes precedence over porFechaNomina, and creation date is used
            // when both are false. Both ends compare as whole days, inclusive. When filtering by
            // payroll date, rows with no payroll date drop out.
            return consultar(@" where (case when @porFechaDiaExtra then d.fechaDiaExtra when @porFechaNomina then d.fechaNomina else d.fechaCreacion end)::date
                between @fechaInicio::date and @fechaFin::date and (not @soloEstatus or d.estatus = @estatus) order by d.fechaDiaExtra desc, d.idDiaExtra desc",
                new { fechaInicio, fechaFin, estatus = (int)estatus, soloEstatus, porFechaDiaExtra, porFechaNomina, pagado = (int)EstatusDiaExtra.PAGADO });
        }

        public DiaExtra diaExtraPorId(long idDiaExtra)
        {
            // pagado is passed only because the shared select needs it. Returns null when no row
            // matches.
            return consultar(" where d.idDiaExtra = @idDiaExtra", new { idDiaExtra, pagado = (int)EstatusDiaExtra.PAGADO }).FirstOrDefault();
        }

        /// <summary>True when the employee already has an extra day on that date.</summary>
        public bool validaDiaExtraExistente(long idEmpleado, DateTime fechaDiaExtra)
        {
            // Only the date parts are compared, and days of any status count.
            using (var conexion = Conexion.abrir())
                return conexion.ExecuteScalar<bool>("select count(*) > 0 from diaExtra where idEmpleado = @idEmpleado and fechaDiaExtra::date = @fechaDiaExtra::date",
                    new { idEmpleado, fechaDiaExtra });
        }

        /// <summary>Stores a new extra day or the changes to one; returns its id.</summary>
        public long guardar(DiaExtra diaExtra)
        {
            long idDiaExtra = diaExtra.idDiaExtra;
            // DateTime.MinValue stands for "no payroll date" and is stored as null.
            // diaExtra.empleado must be set, because it is dereferenced here.
            var valores = new
            {
                idDiaExtra, diaExtra.empleado.idEmpleado, idSucursal = diaExtra.sucursal?.idSucursal, fechaNomina = diaExtra.fechaNomina == DateTime.MinValue ? (DateTime?)null : diaExtra.fechaNomina,
                diaExtra.fechaDiaExtra, diaExtra.monto, diaExtra.comentarios, estatus = (int)diaExtra.estatus, diaExtra.usuarioCorte,
                diaExtra.usuarioCreacion, diaExtra.fechaCreacion, diaExtra.usuarioModificacion, diaExtra.fechaModificacion
            };
            using (var conexion = Conexion.abrir())
            {
                if (idDiaExtra > 0)
                {
                    // A null payroll date keeps the stored one, through coalesce. The employee,
                    // branch and creation fields never change on update.
                    conexion.Execute(@"update diaExtra set fechaNomina = coalesce(@fechaNomina, fechaNomina), fechaDiaExtra = @fechaDiaExtra, monto = @monto,
                        comentarios = @comentarios, estatus = @estatus, usuarioCorte = @usuarioCorte, usuarioModificacion = @usuarioModificacion,
                        fechaModificacion = @fechaModificacion where idDiaExtra = @idDiaExtra", valores);
                    return idDiaExtra;
                }
                diaExtra.idDiaExtra = idDiaExtra = conexion.ExecuteScalar<long>(@"insert into diaExtra (idEmpleado, idSucursal, fechaNomina, fechaDiaExtra, monto, comentarios,
                    estatus, usuarioCorte, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion) values (@idEmpleado, @idSucursal, @fechaNomina,
                    @fechaDiaExtra, @monto, @comentarios, @estatus, @usuarioCorte, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                    returning idDiaExtra", valores);
                return idDiaExtra;
            }
        }
    }
}
