/*
 * Holds the login session as static state shared by the whole process. Every property has a public
 * setter, so any code can overwrite a value and every reader sees the last one written. Nothing
 * here resets the values between logins.
 */
using System.Collections.Generic;
using Common.Entities;

namespace Common.Cache
{
    // Sesión del usuario que inició sesión en este equipo (la llena frmLogin).
    public static class UsuarioLoginCache
    {
        public static Sucursal sucursalActual { get; set; }
        /// <summary>
        /// permisos and impresoras start as empty lists. parametrosActivos, dictionaryMenu and
        /// listaMenuSiempreActivos stay null until some caller assigns them.
        /// </summary>
        public static List<string> permisos { get; set; } = new List<string>();
        public static string username { get; set; }
        public static string nombreUsuario { get; set; }
        public static long idEmpleado { get; set; }
        public static string sistema { get; set; }
        public static string atiende { get; set; }
        public static List<string> parametrosActivos { get; set; }
        public static List<ConfiguracionImpresoras> impresoras { get; set; } = new List<ConfiguracionImpresoras>();
        public static ImpresionSucursal impresionSucursal { get; set; }
        public static ConfiguracionEquipo tipoEquipo { get; set; }
        public static bool logged { get; set; }
        public static string VERSION_APP { get; set; } = "0.0.0";
        public static bool actualizandoAplicacion { get; set; }
        public static Dictionary<string, string> dictionaryMenu { get; set; }
        public static List<string> listaMenuSiempreActivos { get; set; }
    }
}
