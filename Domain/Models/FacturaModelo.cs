/*
 * Sends invoices, products and clients to CONTPAQi either through a REST web service or through
 * the local SDK, choosing per call from the setup stored for system, machine and branch. Every SDK
 * operation takes a process-wide lock on the Sdk type, opens the SDK and the setup's company, does
 * its work and closes both in finally, so sessions never outlive a call. Results come back as
 * Respuesta, with Exito 1 for success and the message in Mensage. Stamped documents go to the
 * database through CFDIComprobanteModelo, progress text to the optional opener, and sesionAbierta
 * lets Dispose close a session opened by hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Common.Catalogs;
using Common.Contpaqi;
using Common.Contracts;
using Common.Entities;
using Common.Response;
using ContpaqiSdk;
using Newtonsoft.Json;
using RestSharp;

namespace Domain.Models
{
    /// <summary>
    /// The program's way into CONTPAQi. The stored setup of the system, machine and branch
    /// chooses the way: "WS" sends documents and products to the invoicing web service, any other
    /// type works on the CONTPAQi SDK of this machine (company folder, concept and serie of the
    /// setup). Every generated document is stored in the database. The session calls
    /// (abrirSDK, abrirEmpresa, …) always work on the SDK.
    /// </summary>
    public class FacturaModelo : IDisposable
    {
        private readonly string sistema;
        private readonly long idSucursal;
        private readonly IOpenerFacturas opener;
        /// <summary>
        /// Reads the CONTPAQi setup and stores the generated documents.
        /// </summary>
        private readonly CFDIComprobanteModelo comprobanteModelo = new CFDIComprobanteModelo();
        /// <summary>
        /// Set when abrirSDK succeeds and cleared by cerrarSDK; Dispose closes only while it is
        /// set.
        /// </summary>
        private bool sesionAbierta;

        public FacturaModelo(string sistema, long idSucursal, IOpenerFacturas opener)
        {
            this.sistema = sistema;
            this.idSucursal = idSucursal;
            this.opener = opener;
        }

        #region Sesión del SDK

        public string abrirSDK(ConfiguracionContpaqi configuracion)
        {
            string respuesta = Sdk.Inicializar(configuracion.SdkRutaEjecutables, configuracion.SdkUsuario, configuracion.SdkClave);
            // An empty answer means success; |= keeps the flag true across repeated opens until
            // cerrarSDK.
            sesionAbierta |= respuesta.Length == 0;
            return respuesta;
        }

        public List<CatalogoEmpresasContpaq> listarEmpresas()
        {
            return Sdk.Empresas().Select(e => new CatalogoEmpresasContpaq { idEmpresa = e.idEmpresa, empresa = e.nombre, ruta = e.ruta }).ToList();
        }

        public string abrirEmpresa(string ruta) => Sdk.AbrirEmpresa(ruta);

        public string abrirEmpresa(ConfiguracionContpaqi configuracion) => Sdk.AbrirEmpresa(configuracion.SdkRutaEmpresa);

        public List<CatalogoConceptosContpaq> listaConceptos()
        {
            return Sdk.Conceptos().Select(c => new CatalogoConceptosContpaq { codigoConcepto = c.Key, descripcionConcepto = c.Value }).ToList();
        }

        /// <summary>The product's name in the open company, or "" when it has none with that code.</summary>
        public string buscarProducto(string codigoProducto) => Sdk.BuscarProducto(codigoProducto);

        public void desbloqueaDocumento() => Sdk.DesbloquearDocumento();

        public void cerrarEmpresa() => Sdk.CerrarEmpresa();

        public void cerrarSDK()
        {
            Sdk.Terminar();
            sesionAbierta = false;
        }

        public void Dispose()
        {
            if (sesionAbierta)
            {
                cerrarEmpresa();
                cerrarSDK();
            }
        }

        #endregion

        /// <summary>
        /// Read again on every operation, so a changed setup takes effect at once; null when this
        /// machine has none.
        /// </summary>
        private ConfiguracionContpaqi configuracion() =>
            comprobanteModelo.obtenerConfiguracionContpaqi(sistema, Environment.MachineName, idSucursal);

        private static Respuesta error(string mensaje, object data = null) => new Respuesta { Exito = 0, Mensage = mensaje, Data = data };

        /// <summary>
        /// Without an opener the status text is simply dropped.
        /// </summary>
        private void estatus(string texto, Color color) => opener?.cambiarTextoEstatus(texto, color);

        /// <summary>
        /// Posts the body as JSON to ruta/sistema/idSucursal on the setup's url, e.g. for branch 12
        /// the path ends in /12. A status other than OK or an empty body becomes an error with the
        /// numeric code; otherwise the body is read as a Respuesta as it comes.
        /// </summary>
        private Respuesta enviar(ConfiguracionContpaqi configuracion, string ruta, object cuerpo)
        {
            RestClient cliente = new RestClient(configuracion.url);
            RestRequest peticion = new RestRequest($"{ruta}/{configuracion.sistema}/{idSucursal}", Method.Post);
            peticion.AddHeader("content-type", "application/json");
            peticion.AddParameter("application/json", JsonConvert.SerializeObject(cuerpo), ParameterType.RequestBody);
            RestResponse respuesta = cliente.Execute(peticion);
            if (respuesta.StatusCode != System.Net.HttpStatusCode.OK || string.IsNullOrEmpty(respuesta.Content))
                return error($"El servicio de facturación no respondió correctamente: {(int)respuesta.StatusCode} {respuesta.ErrorMessage}");
            return JsonConvert.DeserializeObject<Respuesta>(respuesta.Content);
        }

        // Opens the SDK and the setup's company for one operation; "" when both opened.
        private string abrirEmpresaConfigurada(ConfiguracionContpaqi configuracion)
        {
            string respuesta = abrirSDK(configuracion);
            // If the SDK fails to open its message is returned and the company is not tried.
            return respuesta.Length > 0 ? respuesta : abrirEmpresa(configuracion);
        }

        /// <summary>
        /// Creates, stamps and formats the document (in the web service or the SDK) and stores it.
        /// Data is the stored document: a Documento from the SDK, its JSON text from the web service.
        /// </summary>
        public Respuesta GenerarDocumento(Documento documento)
        {
            ConfiguracionContpaqi configuracion = this.configuracion();
            if (configuracion == null)
                return error("No se encontró la configuración de CONTPAQi de este equipo.");
            // The serie and concept of the setup serve a document that names none, in both modes.
            documento.serie = documento.serie ?? configuracion.serie;
            documento.codigoConcepto = documento.codigoConcepto ?? configuracion.codigoConcepto;
            estatus($"Generando el documento {documento.serie}…", Color.SteelBlue);
            if (configuracion.tipo == "WS")
            {
                Respuesta respuesta = enviar(configuracion, "factura/generar", documento);
                if (respuesta.Data != null)
                {
                    // The service returns the document as JSON in Data; it is stored locally and
                    // turned back into text, so Data stays a string in this mode.
                    Documento generado = JsonConvert.DeserializeObject<Documento>(respuesta.Data.ToString());
                    comprobanteModelo.guardarDocumento(generado);
                    respuesta.Data = JsonConvert.SerializeObject(generado);
                }
                return respuesta;
            }
            // The lock spans open, work and close, keeping other threads from opening or closing
            // the shared SDK session in between.
            lock (typeof(Sdk))
            {
                try
                {
                    string mensaje = abrirEmpresaConfigurada(configuracion);
                    // The client is registered only when fiscal data comes along; the RFC serves
                    // as both client code and RFC, and the generic name and email override the
                    // fiscal ones.
                    if (mensaje.Length == 0 && documento.datosFiscales != null)
                        mensaje = Sdk.GuardarCliente(documento.datosFiscales.rfc, documento.razonSocialGenerica ?? documento.datosFiscales.nombreRazonSocial,
                            documento.datosFiscales.rfc, documento.datosFiscales.codigoPostal, documento.regimenFiscal, documento.correoGenerico ?? documento.datosFiscales.correo);
                    int folio = 0;
                    // A null product list is sent as empty; quantities and prices become doubles
                    // for the SDK.
                    if (mensaje.Length == 0)
                        mensaje = Sdk.CrearDocumento(documento.codigoConcepto, documento.serie,
                            documento.datosFiscales?.rfc, (documento.productos ?? new List<Common.Views.ProductoVenta>()).Select(p =>
                                new MovimientoSdk { codigoProducto = p.codigoInterno, cantidad = Convert.ToDouble(p.cantidadVenta), precio = Convert.ToDouble(p.precioVenta) }), out folio);
                    if (mensaje.Length > 0)
                        return error(mensaje);
                    documento.folio = folio;
                    documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                    // A stamping failure still stores the document, with timbrado false and the
                    // SDK's message, and returns Exito 0; formats are generated only for a stamped
                    // document.
                    mensaje = Sdk.Timbrar(documento.serie, folio, configuracion.passwordEmisor);
                    documento.timbrado = mensaje.Length == 0;
                    documento.documentosGenerados = documento.timbrado && Sdk.GenerarFormatos(documento.serie, folio).Length == 0;
                    documento.mensaje = documento.timbrado ? $"Documento {documento.serie}{folio} timbrado correctamente." : mensaje;
                    comprobanteModelo.guardarDocumento(documento);
                    return new Respuesta { Exito = documento.timbrado ? 1 : 0, Mensage = documento.mensaje, Data = documento };
                }
                finally
                {
                    // Runs on every exit, returns and exceptions alike, and clears sesionAbierta,
                    // so a session opened earlier with abrirSDK is closed as well.
                    cerrarEmpresa();
                    cerrarSDK();
                }
            }
        }

        /// <summary>Writes the XML and PDF of a stamped document again; Data is the document.</summary>
        public Respuesta GenerarFormatos(Documento documento, bool generar)
        {
            ConfiguracionContpaqi configuracion = this.configuracion();
            if (configuracion == null)
                return error("No se encontró la configuración de CONTPAQi de este equipo.");
            estatus($"Generando los formatos de {documento.serie}{documento.folio}…", Color.SteelBlue);
            if (configuracion.tipo == "WS")
                return enviar(configuracion, "factura/generarformatos", documento);
            lock (typeof(Sdk))
            {
                try
                {
                    string mensaje = abrirEmpresaConfigurada(configuracion);
                    if (mensaje.Length == 0)
                        mensaje = Sdk.GenerarFormatos(documento.serie, documento.folio);
                    if (mensaje.Length > 0)
                        return error(mensaje, documento);
                    // Formats exist only for stamped documents, so both flags are set; the
                    // document is stored again only when it has a CONTPAQi id.
                    documento.timbrado = true;
                    documento.documentosGenerados = true;
                    if (documento.idDocumentoContpaqi > 0)
                        comprobanteModelo.guardarDocumento(documento);
                    return new Respuesta { Exito = 1, Mensage = "Formatos PDF y XML generados correctamente.", Data = documento };
                }
                finally
                {
                    cerrarEmpresa();
                    cerrarSDK();
                }
            }
        }

        /// <summary>Registers the product in CONTPAQi; Exito 0 means it was refused.</summary>
        public Respuesta GuardarProducto(Producto producto)
        {
            ConfiguracionContpaqi configuracion = this.configuracion();
            if (configuracion == null)
                return error("No se encontró la configuración de CONTPAQi de este equipo.");
            if (configuracion.tipo == "WS")
                return enviar(configuracion, "facturaproducto/guardar", producto);
            return enSdk(configuracion, () => Sdk.GuardarProducto(producto.codigoInterno, producto.descripcion, producto.unidad?.unidad, producto.precioVenta),
                $"Producto {producto.codigoInterno} guardado.");
        }

        /// <summary>Registers the client's tax data in the CONTPAQi company of the setup.</summary>
        public Respuesta GuardarCliente(Cliente cliente)
        {
            ConfiguracionContpaqi configuracion = this.configuracion();
            if (configuracion == null)
                return error("No se encontró la configuración de CONTPAQi de este equipo.");
            if (configuracion.tipo == "WS")
                return enviar(configuracion, "facturacliente/guardar", cliente);
            DatosFiscales datos = cliente.datosFiscales;
            return enSdk(configuracion, () => Sdk.GuardarCliente(datos.rfc, datos.nombreRazonSocial, datos.rfc, datos.codigoPostal, datos.regimenFiscal, datos.correo),
                $"Cliente {datos.rfc} guardado.");
        }

        /// <summary>
        /// Wraps one SDK call in the same lock, open and close as GenerarDocumento; an empty answer
        /// from the operation means success and returns mensajeExito.
        /// </summary>
        private Respuesta enSdk(ConfiguracionContpaqi configuracion, Func<string> operacion, string mensajeExito)
        {
            lock (typeof(Sdk))
            {
                try
                {
                    string mensaje = abrirEmpresaConfigurada(configuracion);
                    if (mensaje.Length == 0)
                        mensaje = operacion();
                    return mensaje.Length == 0 ? new Respuesta { Exito = 1, Mensage = mensajeExito } : error(mensaje);
                }
                finally
                {
                    cerrarEmpresa();
                    cerrarSDK();
                }
            }
        }
    }
}
