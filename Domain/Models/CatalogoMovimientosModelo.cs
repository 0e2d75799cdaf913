/*
 * Lists stock-adjustment reasons filtered by adjustment type, opening one connection per call.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class CatalogoMovimientosModelo
    {
        /// <summary>The reasons of stock adjustments of one type (TODOS: every type).</summary>
        public IEnumerable<CatalogoMovimientos> catalogo(TipoAjuste tipo)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<CatalogoMovimientos>("select * from catalogoMovimientos where @tipo = @todos or tipo = @tipo or idCatalogoMovimiento < 0 order by idCatalogoMovimiento",
                    new { tipo = (int)tipo, todos = (int)TipoAjuste.TODOS }).ToList();
        }
    }
}
