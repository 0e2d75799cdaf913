/*
 * Reads employees for pick lists, one employee by id, and the code behind a personal key, and
 * writes employees that come from the other connection. nombreEmpleado is the shared full-name
 * expression, which DiaExtraModelo also uses. It expects the persona table under the alias p.
 * Active employees are those whose status is neither BAJA nor BAJAIMSS.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class EmpleadoModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// concat_ws skips null parts, so a missing surname leaves no extra spaces, and an employee
        /// with no persona gets an empty name.
        /// </summary>
        internal const string nombreEmpleado = "concat_ws(' ', p.nombre, p.apellidoPaterno, p.apellidoMaterno)";

        /// <summary>Employees of one post (0: every post) as idEmpleado / empleado.</summary>
        public DataTable catalogo(int idPuesto)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // The quoted aliases keep the DataTable column names in mixed case, and order by 2
                // sorts by name. Passing 0 returns every post.
                tabla.Load(conexion.ExecuteReader($@"select e.idEmpleado as ""idEmpleado"", {nombreEmpleado} as ""empleado""
                    from empleado e left join persona p on p.idPersona = e.idPersona
                    where @idPuesto = 0 or e.idPuesto = @idPuesto order by 2", new { idPuesto }));
                return tabla;
            }
        }

        public IEnumerable<CatalogoChofer> catalogoEmpleadosPorPuesto(Puesto puesto, bool soloActivos)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<CatalogoChofer>($@"select e.idEmpleado, {nombreEmpleado} as chofer
                    from empleado e left join persona p on p.idPersona = e.idPersona
                    where e.idPuesto = @idPuesto and (not @soloActivos or e.estatus not in (@baja, @bajaImss)) order by 2",
                    new { puesto.idPuesto, soloActivos, baja = (int)EstatusEmpleado.BAJA, bajaImss = (int)EstatusEmpleado.BAJAIMSS }).ToList();
        }

        public Empleado empleadoPorId(long idEmpleado)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Empleado, Persona, Sucursal, Cliente, Empleado>(@"select e.*, p.idPersona, p.nombre, p.apellidoPaterno, p.apellidoMaterno,
                    e.idSucursal, c.idCliente from empleado e left join persona p on p.idPersona = e.idPersona
                    left join cliente c on c.idEmpleado = e.idEmpleado where e.idEmpleado = @idEmpleado",
                    (e, p, s, c) => { e.persona = p; e.sucursal = s; e.empleadoCliente = c; return e; }, new { idEmpleado }, splitOn: "idPersona,idSucursal,idCliente").FirstOrDefault();
        }

        /// <summary>Writes the employee, as read from the other connection, under its own id.</summary>
        public void guardaMigradoDescargado(Empleado empleado, TipoMovimiento tipoMovimiento)
        {
            using (var conexion = Conexion.abrir())
                conexion.Execute(@"insert into empleado (idEmpleado, codigo, idPersona, idSucursal, estatus, telefono, celular, montoFalta, montoFaltaJustificada)
                    values (@idEmpleado, @codigo, @idPersona, @idSucursal, @estatus, @telefono, @celular, @montoFalta, @montoFaltaJustificada)
                    on conflict (idEmpleado) do update set codigo = excluded.codigo, idPersona = excluded.idPersona, idSucursal = excluded.idSucursal,
                    estatus = excluded.estatus, telefono = excluded.telefono, celular = excluded.celular, montoFalta = excluded.montoFalta,
                    montoFaltaJustificada = excluded.montoFaltaJustificada, fechaModificacion = now()",
                    new { empleado.idEmpleado, empleado.codigo, idPersona = empleado.persona?.idPersona, idSucursal = empleado.sucursal?.idSucursal,
                        estatus = (int)empleado.estatus, empleado.telefono, empleado.celular, empleado.montoFalta, empleado.montoFaltaJustificada });
        }

        /// <summary>The code of the employee whose user holds this personal key; null when no employee's user does.</summary>
        public string obtenerBuscarClavePersonal(string clavePersonal)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<string>(@"select e.codigo from usuario u join empleado e on e.idEmpleado = u.idEmpleado
                    where u.clavePersonal = @clavePersonal and e.estatus not in (@baja, @bajaImss)",
                    new { clavePersonal, baja = (int)EstatusEmpleado.BAJA, bajaImss = (int)EstatusEmpleado.BAJAIMSS }).FirstOrDefault();
        }
    }
}
