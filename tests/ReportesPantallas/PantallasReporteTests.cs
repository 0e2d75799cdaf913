using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Tests.Ventas;
using Xunit;

namespace Tests.ReportesPantallas
{
    /// <summary>A report screen run as the main window opens it: its search fills the grid from the stored rows.</summary>
    public class PantallasReporteTests
    {
        private static object campo(Form pantalla, string nombre) =>
            pantalla.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pantalla);

        [Fact]
        public void ElReporteDeVentasAtipicasMuestraLasMarcadasEnLaSucursalYExportaSinElId()
        {
            long idSucursal = DatosVentas.sucursal(), otra = DatosVentas.sucursal();
            var modelo = new VentaAtipicaModelo();
            foreach (long sucursal in new[] { idSucursal, idSucursal, otra })
            {
                modelo.guardar(new VentaAtipica
                {
                    elemento = Elemento.TICKET, idElemento = DatosVentas.unico(), consecutivoElemento = 7, fechaElemento = DateTime.Now,
                    sucursal = new Sucursal { idSucursal = sucursal }, comentarios = "ATIPICA", usuarioCreacion = "caja", fechaCreacion = DateTime.Now,
                    productosTicket = new List<ProductoTicket>()
                });
            }

            Sucursal sesion = UsuarioLoginCache.sucursalActual;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            try
            {
                using (var pantalla = new frmReporteVentaAtipica())
                {
                    pantalla.Show();
                    ((DateTimePicker)campo(pantalla, "txtFechaInicio")).Value = DateTime.Today.AddDays(-1);
                    pantalla.GetType().GetMethod("btnBuscar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla, new object[] { null, EventArgs.Empty });

                    var grid = (DataGridView)campo(pantalla, "dgvReporte");
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("2", ((Label)campo(pantalla, "lblNumeroRegistros")).Text);
                    Assert.False(grid.Columns["idVentaAtipica"].Visible);
                    Assert.Equal("TICKET", grid.Rows[0].Cells["elemento"].Value);
                    pantalla.Close();
                }
            }
            finally
            {
                UsuarioLoginCache.sucursalActual = sesion;
            }
        }
    }
}
