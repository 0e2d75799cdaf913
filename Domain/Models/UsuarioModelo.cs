/*
 * Stores and reads users, their sign-in and their permissions. Passwords never reach the database
 * as typed: cifrar turns each into a SHA-256 hex digest, used both when guardar stores it and when
 * validarUsuario compares it. guardar checks the name, writes the user and, for some permission
 * types, rebuilds its permission rows, all in one transaction. The reads share COLUMNAS, so each
 * returns a Usuario with its Empleado attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class UsuarioModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// idempleado goes last because Dapper starts the Empleado at that column. Coalescing it to
        /// 0 means a user without an employee still gets an Empleado, whose idEmpleado is 0.
        /// </summary>
        private const string COLUMNAS = @"idusuario, username, password, estatus, clavepersonal, intentos, tipopermiso, usuariobase,
            usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion, coalesce(idempleado, 0) as idempleado";

        /// <summary>
        /// The user with its employee, or null. The password comes back as stored (its hash).
        /// </summary>
        public Usuario usuarioPorId(long idUsuario)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<Usuario, Empleado, Usuario>($"select {COLUMNAS} from usuario where idusuario = @idUsuario",
                    (u, e) => { u.empleado = e; return u; }, new { idUsuario }, splitOn: "idempleado").FirstOrDefault();
            }
        }

        /// <summary>
        /// The active user whose name and password match, or null: the sign-in check.
        /// </summary>
        public Usuario validarUsuario(string username, string password)
        {
            using (var conexion = Conexion.abrir())
            {
                // Names match trimmed and regardless of case, so " juan " finds JUAN. The password
                // is compared by its digest, and any user whose status is not ACTIVO is left out.
                return conexion.Query<Usuario, Empleado, Usuario>(
                    $"select {COLUMNAS} from usuario where upper(username) = upper(@username) and password = @password and estatus = @activo",
                    (u, e) => { u.empleado = e; return u; },
                    new { username = username?.Trim(), password = cifrar(password), activo = (int)EstatusEntidad.ACTIVO },
                    splitOn: "idempleado").FirstOrDefault();
            }
        }

        /// <summary>
        /// Names of the users whose employee holds one of the positions (0: any position), for the
        /// "usuario base" list; with soloActivos only active users.
        /// </summary>
        public List<string> usuariosPorPuesto(List<int> puestos, bool soloActivos)
        {
            using (var conexion = Conexion.abrir())
            {
                // A 0 among the positions returns every user, including those with no employee
                // through the left join. Otherwise such users drop out because their idpuesto is
                // null, and an empty list returns nothing.
                return conexion.Query<string>(
                    @"select u.username from usuario u left join empleado e on e.idempleado = u.idempleado
                      where (0 = any(@puestos) or e.idpuesto = any(@puestos)) and (not @soloActivos or u.estatus = @activo)
                      order by u.username",
                    new { puestos = puestos.ToArray(), soloActivos, activo = (int)EstatusEntidad.ACTIVO }).ToList();
            }
        }

        /// <summary>
        /// Inserts (id 0) or updates the user and returns its id; -10 when another user already has the
        /// name. The password is stored hashed, and on an update only when actualizarPassword is set. The
        /// profiles USUARIO, DEFAULT and ENCARGADO BEREL replace the user's permissions with those of
        /// usuarioBase or of the profile.
        /// </summary>
        public long guardar(Usuario usuario)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // Names are unique regardless of case. The user's own row is excluded so an
                    // update keeps its name, and a new user with id 0 is checked against all.
                    if (conexion.ExecuteScalar<bool>("select exists (select 1 from usuario where upper(username) = upper(@username) and idusuario <> @idUsuario)",
                        new { usuario.username, usuario.idUsuario }, transaccion))
                    {
                        // Returning before commit disposes the transaction unapplied, so nothing
                        // is written.
                        return -10;
                    }
                    // Null text fields are stored as empty strings. The password is always hashed
                    // here, but only the insert or an update with actualizarPassword writes it.
                    var valores = new
                    {
                        usuario.idUsuario, usuario.username, password = cifrar(usuario.password), idEmpleado = usuario.empleado?.idEmpleado,
                        estatus = (int)usuario.estatus, clavePersonal = usuario.clavePersonal ?? "", usuario.intentos,
                        tipoPermiso = usuario.tipoPermiso ?? "", usuarioBase = usuario.usuarioBase ?? "", usuario.actualizarPassword,
                        usuario.usuarioCreacion, usuario.fechaCreacion, usuario.usuarioModificacion, usuario.fechaModificacion
                    };
                    // An id above 0 updates and anything else inserts. If no row has that id, the
                    // update returns nothing, ExecuteScalar gives 0, and the permission step below
                    // is skipped.
                    long id = usuario.idUsuario > 0
                        ? conexion.ExecuteScalar<long>(
                            @"update usuario set password = case when @actualizarPassword then @password else password end, idempleado = @idEmpleado,
                              estatus = @estatus, clavepersonal = @clavePersonal, intentos = @intentos, tipopermiso = @tipoPermiso,
                              usuariobase = @usuarioBase, usuariomodificacion = @usuarioModificacion, fechamodificacion = @fechaModificacion
                              where idusuario = @idUsuario returning idusuario", valores, transaccion)
                        : conexion.ExecuteScalar<long>(
                            @"insert into usuario (username, password, idempleado, estatus, clavepersonal, intentos, tipopermiso, usuariobase,
                              usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion)
                              values (@username, @password, @idEmpleado, @estatus, @clavePersonal, @intentos, @tipoPermiso, @usuarioBase,
                              @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idusuario", valores, transaccion);
                    // USUARIO copies every permission of the user named in usuarioBase, and
                    // DEFAULT and ENCARGADO BEREL copy the profile's list. Any other type leaves
                    // the stored permissions as they are.
                    string origen = usuario.tipoPermiso == Constantes.TIPO_PERMISO_USUARIO ? "select @username, permiso from permisousuario where username = @usuarioBase"
                        : usuario.tipoPermiso == Constantes.TIPO_PERMISO_DEFAULT || usuario.tipoPermiso == Constantes.TIPO_PERMISO_ENCARGADO_BEREL
                            ? "select @username, permiso from perfilpermiso where perfil = @tipoPermiso" : null;
                    if (id > 0 && origen != null)
                    {
                        // Permissions are keyed by username, and deleting before copying makes the
                        // new set replace the old one rather than add to it.
                        conexion.Execute("delete from permisousuario where username = @username", valores, transaccion);
                        conexion.Execute($"insert into permisousuario (username, permiso) {origen}", valores, transaccion);
                    }
                    transaccion.Commit();
                    return id;
                }
            }
        }

        public void guardaMigradoDescargado(Usuario usuario, TipoMovimiento tipoMovimiento)
        {
            // Hands the table name, key column, id and movement to Replica.guardar; nothing else
            // is written here.
            Replica.guardar("usuario", "idusuario", usuario.idUsuario, tipoMovimiento);
        }

        /// <summary>
        /// The stored form of a password: its SHA-256 digest in hexadecimal.
        /// </summary>
        internal static string cifrar(string password)
        {
            using (var sha = SHA256.Create())
            {
                // Each byte becomes two lowercase hex digits, so a byte 0x0A gives "0a" and every
                // digest is 64 characters. A null password is hashed as an empty one.
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")).Select(b => b.ToString("x2")));
            }
        }
    }
}
