using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Red folios: the numbered control sheets of a printed remisión, captured afterwards.
    /// </summary>
    public class FolioRojoModelo
    {
        /// <summary>
        /// A new folio (idFolioRojo 0) registers one sheet per page, numeroFolios of them, unless the
        /// element already has sheets; an existing one stores the captured folio. Returns the rows written.
        /// </summary>
        public int guardar(FolioRojo folio)
        {
            using (var conexion = Conexion.abrir())
            {
                if (folio.idFolioRojo > 0)
                {
                    return conexion.Execute(@"update folioRojo set folioRojo = @folioRojo, comentarios = @comentarios,
                        usuarioCaptura = @usuarioCaptura, fechaCaptura = now() where idFolioRojo = @idFolioRojo",
                        new { folio.folioRojo, folio.comentarios, folio.usuarioCaptura, folio.idFolioRojo });
                }
                if (validarFolioRojo(folio.idElemento, folio.elemento) > 0)
                {
                    return 0;
                }
                int registros = 0;
                for (int hoja = 1; hoja <= folio.numeroFolios; hoja++)
                {
                    registros += conexion.Execute(@"insert into folioRojo (elemento, idElemento, consecutivo, consecutivoElemento, comentarios,
                        usuarioCreacion, fechaCreacion) values (@elemento, @idElemento, @hoja, @consecutivoElemento, @comentarios, @usuarioCreacion, @fechaCreacion)",
                        new { elemento = (int)folio.elemento, folio.idElemento, hoja, folio.consecutivoElemento, comentarios = folio.comentarios ?? "",
                            folio.usuarioCreacion, folio.fechaCreacion });
                }
                return registros;
            }
        }

        public IEnumerable<FolioRojo> obtenerFoliosRemision(long idElemento, Elemento elemento)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<FolioRojo>(@"select * from folioRojo where idElemento = @idElemento and elemento = @elemento
                    order by consecutivo", new { idElemento, elemento = (int)elemento }).ToList();
            }
        }

        /// <summary>Sheets of the element whose red folio is still missing.</summary>
        public int validarFolioCapturado(long idElemento, Elemento elemento)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.ExecuteScalar<int>("select count(*) from folioRojo where idElemento = @idElemento and elemento = @elemento and folioRojo = 0",
                    new { idElemento, elemento = (int)elemento });
            }
        }

        /// <summary>Sheets registered for the element.</summary>
        public int validarFolioRojo(long idElemento, Elemento elemento)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.ExecuteScalar<int>("select count(*) from folioRojo where idElemento = @idElemento and elemento = @elemento",
                    new { idElemento, elemento = (int)elemento });
            }
        }

        /// <summary>Sheets, of any element, that already hold this red folio.</summary>
        public int validarFolioRojoExistente(int folioRojo)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.ExecuteScalar<int>("select count(*) from folioRojo where folioRojo = @folioRojo", new { folioRojo });
            }
        }
    }
}
