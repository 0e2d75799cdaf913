/*
 * User account tied to an Empleado, with username, password string, permission type, status, an
 * intentos counter and an actualizarPassword flag, plus clavePersonal, usuarioBase and audit
 * stamps.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Usuario
    {
        public bool actualizarPassword { get; set; }
        public string clavePersonal { get; set; }
        /// <summary>
        /// Derived read-only code: CodigoModelo.USUARIO converted to its number and then to text on
        /// every read, so it always matches the enum.
        /// </summary>
        public string CODIGO_MODELO => ((int)CodigoModelo.USUARIO).ToString();
        public Empleado empleado { get; set; }
        public EstatusEntidad estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idUsuario { get; set; }
        public int intentos { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string password { get; set; }
        public string tipoPermiso { get; set; }
        public string username { get; set; }
        public string usuarioBase { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
