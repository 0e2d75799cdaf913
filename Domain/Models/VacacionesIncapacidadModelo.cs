/*
 * Keeps employees' vacation and disability records. Both reads go through consultar, which appends
 * a where clause to one shared select and maps each row into the record, its Empleado and its
 * Sucursal. guardar updates or inserts a record and returns its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class VacacionesIncapacidadModelo
    {
        private const string selectVacaciones = @"select v.*, " + EmpleadoModelo.nombreEmpleado + @" as empleadoStr, cn.descripcion as concepto,
            case when v.estatus = @reincorporada then to_char(v.fechaReincorporacion, 'DD/MM/YYYY') else '' end as fechaReincorporacionStr,
            e.idEmpleado, e.codigo, e.estatus, v.idSucursal
            from vacacionesIncapacidad v join empleado e on e.idEmpleado = v.idEmpleado left join persona p on p.idPersona = e.idPersona
            left join conceptoNomina cn on cn.codigoConcepto = v.codigoConcepto";

        private static List<VacacionesIncapacidad> consultar(string condicion, object valores)
        {
            // The same Sucursal object is set on the employee and on the record.
            using (var conexion = Conexion.abrir())
                return conexion.Query<VacacionesIncapacidad, Empleado, Sucursal, VacacionesIncapacidad>(selectVacaciones + condicion,
                    (v, e, s) => { e.sucursal = s; v.empleado = e; v.sucursal = s; return v; }, valores, splitOn: "idEmpleado,idSucursal").ToList();
        }

        /// <summary>
        /// The vacations and disabilities of an employee (0: every employee) of a branch, newest first; with
        /// porFecha only those whose dates hold the given day, with estatus only those of that status.
        /// </summary>
        public List<VacacionesIncapacidad> listadoVacacionesIncapacidad(long idEmpleado, long idSucursal, DateTime fecha, bool porFecha, EstatusVacacionesIncapacidades? estatus)
        {
            // idEmpleado 0 means every employee, porFecha false ignores fecha, and a null estatus
            // (cast to int so PostgreSQL knows its type) means any status. Dates compare as whole
            // days, so a leave from 1 to 5 March matches a fecha of 5 March at 18:00.
            return consultar(@" where (@idEmpleado = 0 or v.idEmpleado = @idEmpleado) and v.idSucursal = @idSucursal
                and (not @porFecha or @fecha::date between v.fechaInicio::date and v.fechaFin::date) and (@estatus::int is null or v.estatus = @estatus)
                order by v.idVacacionesIncapacidad desc",
                new { idEmpleado, idSucursal, fecha, porFecha, estatus = (int?)estatus, reincorporada = (int)EstatusVacacionesIncapacidades.REINCORPORADA });
        }

        public VacacionesIncapacidad vacacionesIncapacidadPorId(long idVacacionesIncapacidad)
        {
            return consultar(" where v.idVacacionesIncapacidad = @idVacacionesIncapacidad",
                new { idVacacionesIncapacidad, reincorporada = (int)EstatusVacacionesIncapacidades.REINCORPORADA }).FirstOrDefault();
        }

        /// <summary>Stores a new record or the changes to one; returns its id.</summary>
        public long guardar(VacacionesIncapacidad v)
        {
            // v.empleado must be set because its id is read here; a missing sucursal is stored as
            // a null idSucursal.
            var valores = new
            {
                v.idVacacionesIncapacidad, v.empleado.idEmpleado, idSucursal = v.sucursal?.idSucursal, v.codigoConcepto, v.fechaSolicitud, v.fechaPago,
                v.fechaInicio, v.fechaFin, v.fechaReincorporacion, v.monto, modo = (int)v.modo, v.autoriza, v.comentarios, estatus = (int)v.estatus,
                v.usuarioCreacion, v.fechaCreacion, v.usuarioModificacion, v.fechaModificacion
            };
            using (var conexion = Conexion.abrir())
            {
                // An update returns the id it was given.
                if (v.idVacacionesIncapacidad > 0)
                {
                    conexion.Execute(@"update vacacionesIncapacidad set idEmpleado = @idEmpleado, idSucursal = @idSucursal, codigoConcepto = @codigoConcepto,
                        fechaSolicitud = @fechaSolicitud, fechaPago = @fechaPago, fechaInicio = @fechaInicio, fechaFin = @fechaFin,
                        fechaReincorporacion = @fechaReincorporacion, monto = @monto, modo = @modo, autoriza = @autoriza, comentarios = @comentarios,
                        estatus = @estatus, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion
                        where idVacacionesIncapacidad = @idVacacionesIncapacidad", valores);
                    return v.idVacacionesIncapacidad;
                }
                // The new id is written back onto v before it is returned, so the caller's object
                // can be saved again as an update.
                return v.idVacacionesIncapacidad = conexion.ExecuteScalar<long>(@"insert into vacacionesIncapacidad (idEmpleado, idSucursal, codigoConcepto,
                    fechaSolicitud, fechaPago, fechaInicio, fechaFin, fechaReincorporacion, monto, modo, autoriza, comentarios, estatus, usuarioCreacion,
                    fechaCreacion, usuarioModificacion, fechaModificacion) values (@idEmpleado, @idSucursal, @codigoConcepto, @fechaSolicitud, @fechaPago,
                    @fechaInicio, @fechaFin, @fechaReincorporacion, @monto, @modo, @autoriza, @comentarios, @estatus, @usuarioCreacion, @fechaCreacion,
                    @usuarioModificacion, @fechaModificacion) returning idVacacionesIncapacidad", valores);
            }
        }
    }
}
