/*
 * Records an atypical-sale mark for a ticket or remisión and flags the chosen products of that
 * element. The mark and the flags are written in one transaction. validarVentaAtipicaExistente
 * finds an element's newest mark, whose id guardar can take to update that mark's comments instead
 * of creating another.
 */
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Atypical sales: products of a remisión or ticket marked as sold out of the ordinary.
    /// </summary>
    public class VentaAtipicaModelo
    {
        /// <summary>
        /// Stores the mark (a new one, or the earlier one of the element when idVentaAtipica is set) and flags
        /// the chosen products of the ticket or remisión as atypical. Returns the mark's id.
        /// </summary>
        public long guardar(VentaAtipica ventaAtipica)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // One parameter object serves both the update and the insert. A missing
                    // sucursal sends a null idSucursal.
                    var datos = new
                    {
                        ventaAtipica.idVentaAtipica, elemento = (int)ventaAtipica.elemento, ventaAtipica.idElemento,
                        ventaAtipica.consecutivoElemento, ventaAtipica.fechaElemento, idSucursal = ventaAtipica.sucursal?.idSucursal,
                        ventaAtipica.comentarios, ventaAtipica.usuarioCreacion, ventaAtipica.fechaCreacion
                    };
                    // An existing mark changes only its comentarios. Its element, branch, user and
                    // creation date stay as first stored.
                    long id = ventaAtipica.idVentaAtipica > 0
                        ? conexion.ExecuteScalar<long>(@"update ventaAtipica set comentarios = @comentarios where idVentaAtipica = @idVentaAtipica
                            returning idVentaAtipica", datos, transaccion)
                        : conexion.ExecuteScalar<long>(@"insert into ventaAtipica (elemento, idElemento, consecutivoElemento, fechaElemento,
                            idSucursal, comentarios, usuarioCreacion, fechaCreacion) values (@elemento, @idElemento, @consecutivoElemento,
                            @fechaElemento, @idSucursal, @comentarios, @usuarioCreacion, @fechaCreacion) returning idVentaAtipica", datos, transaccion);
                    // Only Elemento.TICKET flags productoTicket rows. Every other element value is
                    // treated as a remisión.
                    if (ventaAtipica.elemento == Elemento.TICKET)
                    {
                        // The ids go as an array matched with any(). For example, products 5 and 9
                        // flag those two rows of the ticket. Flags are only set to true here and
                        // are never cleared.
                        conexion.Execute("update productoTicket set atipica = true where idTicket = @idElemento and idProducto = any(@productos)",
                            new { ventaAtipica.idElemento, productos = ventaAtipica.productosTicket.Select(p => p.idProducto).ToArray() }, transaccion);
                    }
                    else
                    {
                        conexion.Execute("update productoRemision set atipica = true where idRemision = @idElemento and idProducto = any(@productos)",
                            new { ventaAtipica.idElemento, productos = ventaAtipica.productosRemision.Select(p => p.idProducto).ToArray() }, transaccion);
                    }
                    // The mark and the product flags are committed together before the id is
                    // returned.
                    transaccion.Commit();
                    return id;
                }
            }
        }

        /// <summary>The element's earlier mark, or null.</summary>
        public VentaAtipica validarVentaAtipicaExistente(long idElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only idElemento is matched. When several marks exist, the one with the highest
                // idVentaAtipica is returned.
                return conexion.QueryFirstOrDefault<VentaAtipica>("select * from ventaAtipica where idElemento = @idElemento order by idVentaAtipica desc limit 1",
                    new { idElemento });
            }
        }
    }
}
