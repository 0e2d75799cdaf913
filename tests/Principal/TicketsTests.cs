using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Principal
{
    public class TicketsTests
    {
        private static T control<T>(Form form, string nombre) =>
            (T)form.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void ElNumeroCapturadoMuestraElTicketDelDiaYSoloUnoSinPagarSeCobra()
        {
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            int consecutivo = new Random().Next(100000, 999999);
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
            using (var comando = new NpgsqlCommand(@"with t as (insert into ticket (consecutivo, identificador, idSucursal, monto, estatus)
                values (@consecutivo, @identificador, 1, 150, 0) returning idTicket)
                insert into productoTicket (idTicket, codigoInterno, descripcion, cantidad, precio, total) select idTicket, 'ANDAMIO', 'ANDAMIO', 3, 50, 150 from t", conexion))
            {
                conexion.Open();
                comando.Parameters.AddWithValue("consecutivo", consecutivo);
                comando.Parameters.AddWithValue("identificador", int.Parse(DateTime.Today.ToString("yyMMdd")));
                comando.ExecuteNonQuery();
            }

            using (var tickets = new frmTickets())
            {
                tickets.buscarProducto(consecutivo.ToString(), false);

                Assert.Equal(150.ToString("N2"), control<Label>(tickets, "lblTotal").Text);
                Assert.Equal(1, control<DataGridView>(tickets, "dgvProductos").Rows.Count);
                Assert.True(control<Button>(tickets, "btnCobrar").Enabled);

                tickets.limpiarControlesCerrarSesion();
                Assert.False(control<Button>(tickets, "btnCobrar").Enabled);
            }
        }
    }
}
