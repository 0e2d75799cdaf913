using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Common.Entities;

namespace Common.Utils
{
    // Catálogos fijos del sistema.
    public static class Listas
    {
        // Códigos internos de los productos que cobran el envío: normal, domingo o festivo y express (frmRemision.validarCobroEnvio).
        public static List<string> productosEnvio()
        {
            return new List<string> { "999999", "9999999", "99999999" };
        }

        // RFC genéricos del SAT: público en general y extranjeros.
        public static List<string> rfcGenericos()
        {
            return new List<string> { "XAXX010101000", "XEXX010101000" };
        }

        // Usuarios que pueden modificar remisiones ya numeradas.
        public static List<string> superUsuarios()
        {
            return new List<string> { "ADMIN" };
        }

        // Conceptos de nómina cuyos consumos se guardan ya aprobados.
        public static List<string> conceptosAprobados()
        {
            return new List<string> { "007", "026" };
        }

        // Formas de pago que nunca pueden exceder el total (cheque, transferencia, tarjetas, saldo a favor).
        public static List<int> formasPagoValidacionExcedente()
        {
            return new List<int> { 2, 3, 4, 5, 11 };
        }

        public static List<CatalogoModoEnvio> catalogoModoEnvio()
        {
            return new List<CatalogoModoEnvio>
            {
                new CatalogoModoEnvio { idModoEnvio = 1, descripcion = "NORMAL", leyendaModoEnvio = "" },
                new CatalogoModoEnvio { idModoEnvio = 2, descripcion = "EXPRESS", leyendaModoEnvio = "ENVÍO EXPRESS" },
                new CatalogoModoEnvio { idModoEnvio = 3, descripcion = "CRÉDITO", leyendaModoEnvio = "ENVÍO A CRÉDITO" }
            };
        }

        // El tipo 2 es a crédito (solo clientes con crédito), el 3 nota sin envío (sin flete) y el 4 "CLIENTE SE LO LLEVA"; -1 es "SELECCIONE".
        public static List<CatalogoTipoRemision> catalogoTipoRemision()
        {
            return new List<CatalogoTipoRemision>
            {
                new CatalogoTipoRemision { idTipo = -1, descripcion = "SELECCIONE" },
                new CatalogoTipoRemision { idTipo = 1, descripcion = "NORMAL" },
                new CatalogoTipoRemision { idTipo = 2, descripcion = "CRÉDITO" },
                new CatalogoTipoRemision { idTipo = 3, descripcion = "NOTA SIN ENVÍO" },
                new CatalogoTipoRemision { idTipo = 4, descripcion = "CLIENTE SE LO LLEVA" }
            };
        }

        // Monedas de CONTPAQi.
        public static IList catalogoMonedasContpaqi()
        {
            return new[]
            {
                new { moneda = "1", descripcion = "PESO MEXICANO" },
                new { moneda = "2", descripcion = "DÓLAR AMERICANO" }
            };
        }

        public static IList catalogoPais()
        {
            return new List<Pais> { new Pais { idPais = 1, descripcion = "MÉXICO" } };
        }

        // Elementos que se imprimen; el valor -1 es "Seleccione". Ticket, vales, traspasos y transferencias pueden ser térmicos.
        public static IList catalogoElementoImpresion()
        {
            return new[]
            {
                new { idElementoImpresion = -1, elementoImpresion = "Seleccione" },
                new { idElementoImpresion = 1, elementoImpresion = "impresoraTicket" },
                new { idElementoImpresion = 2, elementoImpresion = "impresoraRemision" },
                new { idElementoImpresion = 3, elementoImpresion = "impresoraReportes" },
                new { idElementoImpresion = 4, elementoImpresion = "impresoraRequisicion" },
                new { idElementoImpresion = 5, elementoImpresion = "impresoraVales" },
                new { idElementoImpresion = 6, elementoImpresion = "impresoraTraspaso" },
                new { idElementoImpresion = 7, elementoImpresion = "impresoraTransferencias" },
                new { idElementoImpresion = 8, elementoImpresion = "impresoraNomina" },
                new { idElementoImpresion = 9, elementoImpresion = "impresoraDiaExtra" }
            };
        }

        // Documentos del reporte de ventas: 1 tickets, 2 remisiones, 3 traspasos.
        public static IList catalogoElementoReporte()
        {
            return new List<CatalogoElementoReporte>
            {
                new CatalogoElementoReporte { idDocumento = -1, descripcion = "Seleccione" },
                new CatalogoElementoReporte { idDocumento = 1, descripcion = "TICKETS" },
                new CatalogoElementoReporte { idDocumento = 2, descripcion = "REMISIONES" },
                new CatalogoElementoReporte { idDocumento = 3, descripcion = "TRASPASOS" }
            };
        }

        public static IList versionCFDI()
        {
            return new List<string> { "4.0", "3.3" };
        }

        // Perfiles de permisos que se pueden asignar a un usuario (Constantes.TIPO_PERMISO_*).
        public static IList permisosUsuario()
        {
            return new List<string> { "NINGUNO", Constantes.TIPO_PERMISO_DEFAULT, Constantes.TIPO_PERMISO_USUARIO, Constantes.TIPO_PERMISO_ENCARGADO_BEREL };
        }

        // Años de nómina: del actual hacia atrás cinco años.
        public static IList listaAnioNomina()
        {
            return Enumerable.Range(0, 6).Select(i => DateTime.Now.Year - i)
                .Select(anio => new CatalogoGenerico { idCatalogoGenerico = anio, descripcion = anio.ToString() }).ToList();
        }

        // Sucursales de los datos iniciales (database/90_datos_iniciales.sql), tras el -1: "TODAS" o "SELECCIONE".
        public static List<CatalogoGenerico> catalogoSucursales(bool incluirTodas)
        {
            var sucursales = new List<CatalogoGenerico>();
            sucursales.Add(new CatalogoGenerico { idCatalogoGenerico = -1L, descripcion = incluirTodas ? "TODAS" : "SELECCIONE" });
            sucursales.Add(new CatalogoGenerico { idCatalogoGenerico = 1L, descripcion = "MATRIZ" });
            return sucursales;
        }
    }
}
