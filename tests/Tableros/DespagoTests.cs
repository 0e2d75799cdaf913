/*
 * Checks that PagoModelo.despagar removes only the TICKET payments of one id, sums them into the
 * despago and resets the ticket. It seeds a paid ticket, then a REMISION payment with the same id
 * and a payment for another id, so the counts afterwards show which rows were left.
 */
using System;
using System.Configuration;
using Common.Entities;
using Common.ValueObjects;
using Dapper;
using Domain.Models;
using Npgsql;
using Xunit;

namespace Tests.Tableros
{
    /// <summary>A despago takes back all of an element's own payments and leaves it unpaid.</summary>
    public class DespagoTests
    {
        /// <summary>
        /// A new connection per call from the "conexion" connection string.
        /// </summary>
        private static NpgsqlConnection conexion() => new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString);

        [Fact]
        public void ElDespagoBorraLosPagosDelTicketLoDejaSinPagarYGuardaSuSuma()
        {
            using (var db = conexion())
            {
                // A random branch id keeps this ticket apart from rows of earlier runs.
                long idSucursal = new Random().Next(1_000_000, int.MaxValue);
                // The ticket starts as paid, with a monto of 150 and a payment date.
                long idTicket = db.ExecuteScalar<long>(@"insert into ticket (consecutivo, identificador, idSucursal, monto, estatus, pagado, fechaPago)
                    values (7, 261214, @idSucursal, 150, @pagado, true, now()) returning idTicket", new { idSucursal, pagado = (int)EstatusVentas.PAGADO });
                // Offset by a billion so the id cannot equal idTicket.
                long otroTicket = idTicket + 1_000_000_000;
                // Payments already stored under this id before this run are counted so the check
                // below allows for them.
                int otrosPagos = db.ExecuteScalar<int>("select count(*) from pago where idElemento = @idTicket", new { idTicket });
                // 100 and 50 as TICKET, 70 as REMISION on the same id, and 9 on the other id.
                foreach (var (id, elemento, monto) in new[] { (idTicket, Elemento.TICKET, 100.0), (idTicket, Elemento.TICKET, 50.0), (idTicket, Elemento.REMISION, 70.0), (otroTicket, Elemento.TICKET, 9.0) })
                    new PagoModelo().pagar(new System.Collections.Generic.List<Pago> { new Pago { idElemento = id, elemento = elemento, monto = monto, fecha = DateTime.Now } }, false);

                Despago despago = new PagoModelo().despagar(new Despago { elemento = Elemento.TICKET, consecutivoElemento = 7, motivo = "Error de cobro", usuarioCreacion = "GERENTE" }, idTicket);

                // 150 = 100 + 50; the 70 REMISION payment is not included.
                Assert.Equal(150, despago.monto);
                Assert.True(despago.consecutivo > 0);
                Assert.Equal(despago.monto, new PagoModelo().despago(db.ExecuteScalar<int>("select max(idDespago) from despago where idElemento = @idTicket", new { idTicket })).monto);
                // otrosPagos + 1: only the REMISION payment is left.
                Assert.Equal(otrosPagos + 1, db.ExecuteScalar<int>("select count(*) from pago where idElemento = @idTicket", new { idTicket }));
                Assert.Equal(1, db.ExecuteScalar<int>("select count(*) from pago where idElemento = @otroTicket", new { otroTicket }));
                // The ticket ends unpaid and back in CREADO status.
                Assert.False(db.ExecuteScalar<bool>("select pagado from ticket where idTicket = @idTicket", new { idTicket }));
                Assert.Equal((int)EstatusVentas.CREADO, db.ExecuteScalar<int>("select estatus from ticket where idTicket = @idTicket", new { idTicket }));
            }
        }
    }
}
