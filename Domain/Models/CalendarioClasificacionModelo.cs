/*
 * Reads product classification runs and their purchase data for the screens. Each method opens its
 * own connection through Conexion.abrir and closes it on return. The helper tabla loads a whole
 * reader into a detached DataTable whose column names are the quoted upper-case aliases.
 * listaEjecuciones feeds a run selector, and the chosen run's id and branch then drive
 * obtenerCalculadorCompras.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class CalendarioClasificacionModelo
    {
        private static DataTable tabla(string sql, object valores)
        {
            using (var conexion = Conexion.abrir())
            {
                // Load reads the whole reader before the connection is disposed, so the returned
                // table stays usable after the using block.
                var tabla = new DataTable();
                tabla.Load(conexion.ExecuteReader(sql, valores));
                return tabla;
            }
        }

        /// <summary>The product classification runs, newest first, after a "SELECCIONAR" entry with id -1.</summary>
        public IEnumerable<CalendarioClasificacion> listaEjecuciones()
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<CalendarioClasificacion>(@"select -1 as idCalendarioClasificacion, 'SELECCIONAR' as textoClasificacion, null as fechaInicio
                    union all (select idCalendarioClasificacion, to_char(fechaInicio, 'DD/MM/YYYY') || ' - ' || to_char(fechaFin, 'DD/MM/YYYY'), fechaInicio
                    from calendarioClasificacion order by fechaInicio desc)").ToList();
        }

        /// <summary>The purchase calculator of a run at the branch: each classified product with its sales and stock.</summary>
        public DataTable obtenerCalculadorCompras(CalendarioClasificacion calendarioClasificacion)
        {
            // COMPRAR is sold minus stock, floored at zero: 10 sold with 4 in stock gives 6, and 3
            // sold with 8 in stock gives 0.
            return tabla(@"select codigoInterno as ""CODIGO"", descripcion as ""DESCRIPCION"", clasificacion as ""CLASIFICACION"",
                cantidadVendida as ""VENDIDO"", existencia as ""EXISTENCIA"", greatest(cantidadVendida - existencia, 0) as ""COMPRAR""
                from clasificacionProducto where idCalendarioClasificacion = @idCalendarioClasificacion and idSucursal = @idSucursal
                order by clasificacion, codigoInterno", new { calendarioClasificacion.idCalendarioClasificacion, calendarioClasificacion.idSucursal });
        }

        /// <summary>The suppliers to buy from on the purchase date.</summary>
        public DataTable proveedorCompras(CalendarioCompras calendarioCompras)
        {
            // Both sides are cast to date, so the time of day is ignored and every supplier on
            // that calendar day matches.
            return tabla(@"select proveedor as ""PROVEEDOR"", comentarios as ""COMENTARIOS"" from calendarioCompras
                where fechaCompra::date = @fechaCompra::date order by proveedor", new { calendarioCompras.fechaCompra });
        }
    }
}
