using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contpaqi;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Tests.Ventas;
using Xunit;

namespace Tests.FacturacionPantallas
{
    /// <summary>
    /// The SignalR invoicing screen opened for a new remisión, as frmRemision opens it: its single section holds the
    /// remisión's total, worked out before the window is shown, so Facturar's total check can pass.
    /// </summary>
    public class FacturacionContpaqiSignalRTests
    {
        [Fact]
        public void LaSeccionUnicaDeUnaRemisionNuevaLlevaSuTotal()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("SECCION");
            new CFDIComprobanteModelo().guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/", serie = "S", codigoConcepto = "4", estatus = true
            });
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal, abreviatura = "PR" };
            UsuarioLoginCache.permisos = new List<string> { "VEN_CFDI_GENERAR" };
            UsuarioLoginCache.parametrosActivos = new List<string>();
            var remisiones = new RemisionModelo();
            Remision nueva = RemisionTests.nueva(idSucursal, idCliente, AccionesRemision.Guardar);
            nueva.total = nueva.monto = 100;
            nueva.productosRemision = new List<ProductoRemision>
            {
                new ProductoRemision { idProducto = 9, codigoInterno = "AND-02", descripcion = "ANDAMIO", cantidad = 2, cantidadVenta = 2, precio = 50, importe = 100, subtotal = 100, total = 100 }
            };
            Remision remision = remisiones.buscar(new RemisionDTO { idRemision = remisiones.guardar(nueva).idRemision });

            var pantalla = new frmFacturacionContpaqiSignalR();
            string monto = null, totalSecciones = null;
            var leer = new Timer { Interval = 500 };
            leer.Tick += (s, e) =>
            {
                leer.Stop();
                monto = ((DataGridView)pantalla.Controls.Find("dgvSecciones", true).Single()).Rows[0].Cells["colMonto"].Value.ToString();
                totalSecciones = pantalla.Controls.Find("txtTotalSecciones", true).Single().Text;
                pantalla.Close();
            };
            leer.Start();
            pantalla.inicializar(remision, false, true, null, null);
            leer.Dispose();

            Assert.Equal(100, double.Parse(monto));
            Assert.Equal("100.00", totalSecciones);
        }
    }
}
