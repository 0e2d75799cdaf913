using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Dapper;

namespace Domain.Models
{
    public class SeguridadModelo
    {
        /// <summary>
        /// The permission codes the user holds, in code order.
        /// </summary>
        public List<string> obtenerPermisos(string username)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<string>("select permiso from permisousuario where upper(username) = upper(@username) order by permiso",
                    new { username }).ToList();
            }
        }

        /// <summary>
        /// Enables each control under the panel whose Tag is a permission code the user holds, or a
        /// code of the menus that are always active; a tagged control without either is disabled.
        /// </summary>
        public void activarControles(Control contenedor, List<string> permisos)
        {
            foreach (Control control in contenedor.Controls)
            {
                string codigo = control.Tag as string;
                if (!string.IsNullOrEmpty(codigo))
                {
                    control.Enabled = permisos.Contains(codigo)
                        || (UsuarioLoginCache.listaMenuSiempreActivos != null && UsuarioLoginCache.listaMenuSiempreActivos.Contains(codigo));
                }
                activarControles(control, permisos);
            }
        }
    }
}
