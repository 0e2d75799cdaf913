/*
 * Reads and maintains folder trees: the shared catalogue in estructuraCarpetas and each branch's
 * folders and files in estructuraSucursal. Branch-structure reads go through consultar, which
 * hides deleted rows and sorts by consecutivo and name. Changes go through actualizar, which also
 * stamps the modifying user and time. Deleting only sets eliminado, so the element leaves every
 * read here while its codigo stays taken for inserts.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class SelloModelo
    {
        /// <summary>The catalogue folders under a folder code ("": the top level).</summary>
        public List<EstructuraCarpetas> obtenerEstructura(string padre)
        {
            // Top-level folders are those whose padre is the empty string.
            using (var conexion = Conexion.abrir())
                return conexion.Query<EstructuraCarpetas>("select * from estructuraCarpetas where padre = @padre order by orden, codigo", new { padre }).ToList();
        }

        /// <summary>
        /// The condition is appended after "not eliminado", so it must begin with " and"; its
        /// values still go as parameters.
        /// </summary>
        private static List<EstructuraSucursal> consultar(string condicion, object valores)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<EstructuraSucursal>("select * from estructuraSucursal where not eliminado" + condicion + " order by consecutivo, nombreArchivoCarpeta",
                    valores).ToList();
        }

        /// <summary>
        /// A branch's folders and files: with todos the whole structure, with abreviatura the branch's root, otherwise
        /// the elements under the code padre.
        /// </summary>
        public List<EstructuraSucursal> obtenerEstructuraSucursal(string abreviatura, string padre, bool todos)
        {
            if (todos)
                return consultar("", null);
            if (abreviatura.Trim().Length > 0)
                return consultar(" and padre = '' and nombreArchivoCarpeta = @abreviatura", new { abreviatura });
            return consultar(" and padre = @padre", new { padre });
        }

        public EstructuraSucursal obtenerEstructuraSucursal(string codigo)
        {
            return consultar(" and codigo = @codigo", new { codigo }).FirstOrDefault();
        }

        /// <summary>The elements of one branch structure whose name holds the text.</summary>
        public List<EstructuraSucursal> filtroEstructuraSucursal(string texto, string codigoPrincipal)
        {
            // ilike ignores case, and the text may appear anywhere in the name; a % or _ inside it
            // acts as a pattern character.
            return consultar(" and codigoPrincipal = @codigoPrincipal and nombreArchivoCarpeta ilike '%' || @texto || '%'", new { texto, codigoPrincipal });
        }

        /// <summary>Stores a new folder or file; returns it, or null when it could not be stored.</summary>
        public EstructuraSucursal guardarEstructuraSucursal(EstructuraSucursal e)
        {
            using (var conexion = Conexion.abrir())
            {
                // An existing codigo, deleted or not, makes the insert do nothing, and the method
                // then returns null. A null padre is stored as the empty string, and a missing
                // creation user falls back to the modification user.
                int guardados = conexion.Execute(@"insert into estructuraSucursal (codigo, codigoPrincipal, consecutivo, nivel, nombreArchivoCarpeta, padre, rutaFisica,
                    tipoArchivo, permiteAgregar, permiteModificar, porcentaje, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion)
                    values (@codigo, @codigoPrincipal, @consecutivo, @nivel, @nombreArchivoCarpeta, coalesce(@padre, ''), @rutaFisica, @tipoArchivo, @permiteAgregar,
                    @permiteModificar, @porcentaje, @usuarioCreacion, now(), @usuarioModificacion, now()) on conflict (codigo) do nothing",
                    new { e.codigo, e.codigoPrincipal, e.consecutivo, e.nivel, e.nombreArchivoCarpeta, e.padre, e.rutaFisica, tipoArchivo = (int)e.tipoArchivo,
                        e.permiteAgregar, e.permiteModificar, e.porcentaje, usuarioCreacion = e.usuarioCreacion ?? e.usuarioModificacion, e.usuarioModificacion });
                // The re-read returns the row with its database-set dates.
                return guardados > 0 ? obtenerEstructuraSucursal(e.codigo) : null;
            }
        }

        /// <summary>
        /// The assignment text comes only from the three methods below. The parameters include name
        /// and percentage so any of them can use them. Returns true when a row with that codigo was
        /// updated.
        /// </summary>
        private static bool actualizar(string asignacion, EstructuraSucursal e)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Execute("update estructuraSucursal set " + asignacion + ", usuarioModificacion = @usuarioModificacion, fechaModificacion = now() where codigo = @codigo",
                    new { e.codigo, e.nombreArchivoCarpeta, e.porcentaje, e.usuarioModificacion }) > 0;
        }

        /// <summary>Renames the element.</summary>
        public bool actualizarEstructuraSucursal(EstructuraSucursal carpeta)
        {
            return actualizar("nombreArchivoCarpeta = @nombreArchivoCarpeta", carpeta);
        }

        /// <summary>Stores the element's progress percentage.</summary>
        public bool actualizarEstructuraAvance(EstructuraSucursal carpeta)
        {
            return actualizar("porcentaje = @porcentaje", carpeta);
        }

        /// <summary>Takes the element out of the structure.</summary>
        public bool actualizarEstructuraEliminar(EstructuraSucursal carpeta)
        {
            return actualizar("eliminado = true", carpeta);
        }
    }
}
