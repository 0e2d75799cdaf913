/*
 * Runs ColoniaModelo, ClienteModelo and DomicilioModelo against the live database. A saved colony
 * is read back with its state, municipality and branch zone. Fiscal records are linked, unlinked,
 * searched and checked for duplicate RFCs. An employee client is read back with its person and
 * addresses. The assertions rely on catalog rows that must already exist, such as state 14 named
 * JALISCO, municipality 1 GUADALAJARA and colony 1 CENTRO.
 */
using System;
using System.Linq;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Catalogos
{
    public class ColoniasClientesTests
    {
        public ColoniasClientesTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test; the
            // branch matches the idSucursal 1 given to the saved colony's zone.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
        }

        [Fact]
        public void LaColoniaGuardadaSeLeeConSuLugarYLaZonaDeLaSucursal()
        {
            var modelo = new ColoniaModelo();
            string nombre = Datos.unico("COL");
            long id = modelo.guardar(new Colonia
            {
                descripcion = nombre, codigoPostal = "44100", pais = new Pais { idPais = 1 }, estado = new Estado { idEstado = 14 },
                municipio = new Municipio { idMunicipio = 1 }, parametro = 100, flete = 150, fleteDomingo = 250, kilometros = 3,
                costoKm = 10, tipo = TipoColonia.PRIVADA, estatus = EstatusEntidad.Activo, fechaCreacion = DateTime.Now,
                fechaModificacion = DateTime.Now, zona = new ZonaColonia { idSucursal = 1, zona = "NORTE" }
            });

            Colonia colonia = modelo.coloniaPorId(id);
            Assert.Equal(nombre, colonia.descripcion);
            Assert.Equal(TipoColonia.PRIVADA, colonia.tipo);
            // State 14 and municipality 1 must already exist under these names, and the colony
            // comes back with their descriptions filled in, not just the ids that were saved.
            Assert.Equal("JALISCO", colonia.estado.descripcion);
            Assert.Equal("GUADALAJARA", colonia.municipio.descripcion);
            Assert.Equal("NORTE", colonia.zona.zona);
            // The new colony must be listed, and the catalog must start with an entry whose
            // idColonia is -1, placed ahead of the real rows.
            Assert.Contains(modelo.catalogo(1, true), c => Convert.ToInt64(c.idColonia) == id);
            Assert.Equal(-1, Convert.ToInt64(modelo.catalogo(1, true).First().idColonia));
        }

        [Fact]
        public void LosParametrosDeColoniaSonLosDelRangoDeLaDistancia()
        {
            var modelo = new ColoniaModelo();

            // A distance of 7.5 must fall in a range whose parametro is 120. A distance of 500
            // falls in no range, so null comes back instead of a default.
            Assert.Equal(120, modelo.parametrosColonia(7.5).parametro);
            Assert.Null(modelo.parametrosColonia(500));
        }

        [Fact]
        public void LigarDatosFiscalesYaLigadosDevuelveMenosUnoYCeroLosDesliga()
        {
            var modelo = new ClienteModelo();
            long idDatosFiscales = modelo.guardarDatosFiscales(new DatosFiscales { rfc = Datos.unico("R"), nombreRazonSocial = "EMPRESA" });
            long idCliente = Datos.idUnico();

            // The first link returns 1. Linking the same pair again returns -1 and adds no second
            // link, so obtenerDatosFiscales still finds exactly one record.
            Assert.Equal(1, modelo.relacionarDatosFiscalesCliente(idDatosFiscales, idCliente, "EMPRESA", "CLIENTE"));
            Assert.Equal(-1, modelo.relacionarDatosFiscalesCliente(idDatosFiscales, idCliente, "EMPRESA", "CLIENTE"));
            Assert.Equal(idDatosFiscales, modelo.obtenerDatosFiscales(idCliente).Single().idDatosFiscales);

            // Passing client 0 removes the link; the return value is not checked here.
            modelo.relacionarDatosFiscalesCliente(idDatosFiscales, 0, "EMPRESA", "");
            Assert.Empty(modelo.obtenerDatosFiscales(idCliente));
        }

        [Fact]
        public void LosDatosFiscalesSeBuscanPorIdPorRfcOPorCliente()
        {
            var modelo = new ClienteModelo();
            string rfc = Datos.unico("R");
            long idCliente = Datos.idUnico();
            long id = modelo.guardarDatosFiscales(new DatosFiscales
            {
                idCliente = (int)(idCliente % int.MaxValue), rfc = rfc, nombreRazonSocial = "EMPRESA", estado = new Estado { idEstado = 14 }, correo = "c@d.mx"
            });
            // Adds one more address with AccionesEntidad.Guardar to the saved record before it is
            // read back.
            modelo.obtenerGuardarCorreosDatosFiscales(new System.Collections.Generic.List<CorreoDatosFiscales> { new CorreoDatosFiscales { correo = "a@b.mx" } },
                id, AccionesEntidad.Guardar);

            // The search key is chosen by which argument is set: here the id with the flag true,
            // further down the RFC with its flag true, and last the client id alone.
            DatosFiscales porId = modelo.obtenerDatosFiscales(0, id, true);
            Assert.Equal(rfc, porId.rfc);
            Assert.Equal("JALISCO", porId.estado.descripcion);
            // The record's own address heads the mail list, so a new client's invoice can be mailed.
            Assert.Equal(new[] { "c@d.mx", "a@b.mx" }, porId.correos.Select(c => c.correo));
            // Both addresses come back marked existente: the record's own and the one saved
            // separately.
            Assert.All(porId.correos, c => Assert.True(c.existente));
            Assert.Equal(id, modelo.obtenerDatosFiscales(0, 0, false, rfc, true).idDatosFiscales);
            Assert.Equal(id, modelo.obtenerDatosFiscales(idCliente % int.MaxValue, 0, false).idDatosFiscales);
            // An RFC that no record has gives null, not an empty object.
            Assert.Null(modelo.obtenerDatosFiscales(0, 0, false, Datos.unico("R"), true));
        }

        [Fact]
        public void UnRfcExisteSoloSiOtrosDatosFiscalesLoTienen()
        {
            var modelo = new ClienteModelo();
            string rfc = Datos.unico("R");
            long id = modelo.guardarDatosFiscales(new DatosFiscales { rfc = rfc, nombreRazonSocial = "EMPRESA" });

            // The check ignores case, and passing the record's own id leaves that record out, so
            // its RFC is not reported as taken by itself.
            Assert.True(modelo.validarRfcExistente(rfc.ToLower(), 0));
            Assert.False(modelo.validarRfcExistente(rfc, (int)id));
        }

        [Fact]
        public void ElClienteDeUnEmpleadoSeLeeConSuPersonaYSusDomicilios()
        {
            // The person row is inserted straight through SQL, and only its generated id is used
            // afterwards.
            long idPersona = Datos.valor<long>("insert into persona (nombre, apellidopaterno) values ('JUAN', 'PEREZ') returning idpersona");
            long idDomicilio = new DomicilioModelo().guardar(new Domicilio
            {
                persona = new Persona { idPersona = idPersona }, calle = "JUAREZ", numero = "1", estado = new Estado { idEstado = 14 },
                municipio = new Municipio { idMunicipio = 1 }, colonia = new Colonia { idColonia = 1 }, esPrincipal = 1, activa = true
            });
            var modelo = new ClienteModelo();
            long idCliente = modelo.guardarEmpleadoCliente(new Cliente
            {
                persona = new Persona { idPersona = idPersona }, segmentoCliente = new SegmentoCliente { idSegmentoCliente = 2 },
                estatus = EstatusEntidad.AC, aplicaCredito = true, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            }, Datos.idUnico());

            Cliente cliente = modelo.clientePorId(idCliente);
            // The person comes back with tipoPersona F even though the insert set none.
            Assert.Equal("F", cliente.persona.tipoPersona.tipoPersona);
            Assert.Equal(idDomicilio, cliente.persona.domicilios[0].idDomicilio);
            // Colony 1 must already be named CENTRO in the catalog data.
            Assert.Equal("CENTRO", new DomicilioModelo().domicilioPorId(idDomicilio).colonia.descripcion);
            Assert.Contains(modelo.catalogo(true), c => c.idCliente == idCliente);
        }
    }
}
