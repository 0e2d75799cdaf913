using System;
using System.Linq;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Facturacion
{
    public class ProgramacionFacturaTests
    {
        private readonly CFDIComprobanteModelo modelo = new CFDIComprobanteModelo();

        private static ProgramacionFactura programacion(string codigo, long idSucursal, bool delCliente) => new ProgramacionFactura
        {
            codigoFacturacion = codigo, elemento = TipoElemento.REMISION, idSucursal = idSucursal, estatus = EstatusCfdi.Programado, metodoPago = "PUE",
            formaPago = "01", regimenFiscal = "616", usoCfdi = "S01", moneda = 1, programacionCliente = delCliente, enviarCorreo = true,
            usuarioCreacion = "admin", fechaCreacion = DateTime.Now
        };

        [Fact]
        public void LaSolicitudDelClienteRecibeSuElementoYSeProgramaUnaSolaVez()
        {
            string codigo = "R" + Datos.texto(8);
            long idSucursal = Datos.id(), idElemento = Datos.id();
            modelo.registrarProgramacionFactura(programacion(codigo, idSucursal, true));
            var filtro = new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Now, programacionCliente = true, sucursal = new Sucursal { idSucursal = idSucursal } };

            ProgramacionFactura solicitud = modelo.listadoProgramacion(filtro).Single();
            Assert.Null(modelo.buscarProgramacionCodigoFactura(codigo));
            solicitud.idElemento = idElemento;
            solicitud.programacionCliente = false;
            Assert.Equal(1, modelo.actualizarProgramacionFacturaIdElementoCliente(solicitud));
            Assert.NotEqual(EstatusCfdi.PendienteMasDatos, modelo.registrarProgramacionFactura(solicitud).estatus);

            Assert.Equal(idElemento, modelo.listadoProgramacion(filtro).Single().idElemento);
            Assert.Equal(idElemento, modelo.buscarProgramacionCodigoFactura(codigo).idElemento);
        }

        [Fact]
        public void CadaIntentoSeCuentaYLasTimbradasSalenDelListado()
        {
            long idSucursal = Datos.id(), idElemento = Datos.id();
            ProgramacionFactura propia = programacion("R" + Datos.texto(8), idSucursal, false);
            propia.idElemento = idElemento;
            modelo.registrarProgramacionFactura(propia);
            var filtro = new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Now.AddMinutes(1), excluirTimbradas = true, excluirIntentos = true, sucursal = new Sucursal { idSucursal = idSucursal } };

            ProgramacionFactura existente = modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idElemento);
            existente.estatus = EstatusCfdi.ERROR;
            existente.mensaje = "Sin conexión";
            modelo.actualizarProgramacionFactura(existente);
            ProgramacionFactura intentada = modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idElemento);
            Assert.Equal(1, intentada.intentos);
            Assert.Equal(EstatusCfdi.ERROR, intentada.estatus);
            Assert.Single(modelo.listadoProgramacion(filtro));

            intentada.estatus = EstatusCfdi.TIMBRADO;
            modelo.actualizarProgramacionFactura(intentada);
            Assert.Empty(modelo.listadoProgramacion(filtro));
        }

        [Fact]
        public void UnaProgramacionQueNoSePuedeGuardarQuedaPendienteDeDatos()
        {
            ProgramacionFactura invalida = programacion(new string('R', 60), Datos.id(), true);
            Assert.Equal(EstatusCfdi.PendienteMasDatos, modelo.registrarProgramacionFactura(invalida).estatus);
        }
    }
}
