using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Tickets: counter sales of a branch, numbered per day (identificador yyMMdd) and consecutivo.
    /// </summary>
    public class TicketModelo
    {
        /// <summary>
        /// Finds a ticket by idTicket, or else by branch, day and consecutivo, with its products; null if none.
        /// </summary>
        public Ticket buscarTicket(Ticket ticket)
        {
            using (var conexion = Conexion.abrir())
            {
                Ticket encontrado = ticket.idTicket > 0
                    ? conexion.QueryFirstOrDefault<Ticket>("select * from ticket where idTicket = @idTicket", new { ticket.idTicket })
                    : conexion.QueryFirstOrDefault<Ticket>(@"select * from ticket where idSucursal = @idSucursal and identificador = @identificador
                        and consecutivo = @consecutivo", new { ticket.idSucursal, ticket.identificador, ticket.consecutivo });
                if (encontrado != null)
                {
                    encontrado.productosTicket = conexion.Query<ProductoTicket>("select * from productoTicket where idTicket = @idTicket order by idProductoTicket",
                        new { encontrado.idTicket }).ToList();
                }
                return encontrado;
            }
        }

        public EstatusVentas obtenerEstatusTicket(long idTicket, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                return (EstatusVentas)conexion.ExecuteScalar<int>("select estatus from ticket where idTicket = @idTicket and idSucursal = @idSucursal",
                    new { idTicket, idSucursal });
            }
        }

        /// <summary>Sets the ticket's status; it counts as paid when the status is PAGADO.</summary>
        public bool pagar(long idTicket, EstatusVentas estatus)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Execute(@"update ticket set estatus = @estatus, pagado = @pagado, fechaPago = now() where idTicket = @idTicket",
                    new { idTicket, estatus = (int)estatus, pagado = estatus == EstatusVentas.PAGADO }) > 0;
            }
        }
    }
}
