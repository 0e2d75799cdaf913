// Stand-in for the outside HTTP servers the program talks to, which can't be had here: the
// CONTPAQi invoicing web service (/factura/..., /facturaproducto/..., /facturacliente/...) with its SignalR hub
// (/facturahub, /Factura/...), the CFDI stamping provider (/timbrar, /cancelar2) and the web
// server that publishes the QR images (/releases/pv/qr/{name}.png). It answers from what it
// receives; address, folders, the SMTP server it mails through and the database where it keeps the
// documents it generates come from appsettings.json.
using System.Net.Mail;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.FileProviders;
using Servidor;

// Maps the HTTP routes and the SignalR hub onto two shared helpers: documentos stores each JSON
// document and hands its UltimoFolio to comprobantes, which stamps, regenerates, stamps raw XML
// and cancels using the configured folders. The invoice, product and client routes answer at once
// with the Respuesta wrapper. The two /Factura routes answer only 200 and push their result to
// every hub client. /timbrar and /cancelar2 answer with a code and message object instead. A
// generated document is saved before stamping and again afterwards, so a failed stamp still leaves
// its message stored.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSignalR();
var app = builder.Build();
var config = app.Configuration;
var documentos = new Documentos(config.GetConnectionString("Ventas"));
var comprobantes = new Comprobantes(config["Rutas:Comprobantes"]!, config["Rutas:Datos"]!, documentos.UltimoFolio);

// The QR images are the files the SFTP uploads leave under this folder.
string releases = Directory.CreateDirectory(config["Rutas:Releases"]!).FullName;
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(releases), RequestPath = "/releases" });
app.MapHub<FacturaHub>("/facturahub");

// Respuesta{Exito, Mensage, Data} as the program's Common.Response.Respuesta reads it.
static JsonObject Respuesta(bool exito, string mensaje, JsonNode? data) =>
    new() { ["Exito"] = exito ? 1 : 0, ["Mensage"] = mensaje, ["Data"] = data };
static IResult Json(JsonNode nodo) => Results.Text(nodo.ToJsonString(), "application/json");
static async Task<JsonObject> Leer(HttpRequest request) => (await JsonNode.ParseAsync(request.Body))!.AsObject();

app.MapPost("/factura/generar/{sistema}/{idSucursal}", async (string sistema, string idSucursal, HttpRequest request) =>
{
    var documento = await Leer(request);
    // A document that names no serie or concept takes those of the service's setup.
    if (string.IsNullOrEmpty(documento["serie"]?.ToString())) documento["serie"] = config["Contpaqi:Serie"];
    if (string.IsNullOrEmpty(documento["codigoConcepto"]?.ToString())) documento["codigoConcepto"] = config["Contpaqi:Concepto"];
    documentos.Guardar(documento);
    var (xml, _, error) = comprobantes.Timbrar(sistema, idSucursal, documento, documento["productos"], null);
    documento["mensaje"] = error ?? $"Documento {documento["serie"]}{documento["folio"]} timbrado correctamente.";
    documentos.Guardar(documento);
    return Json(Respuesta(xml != null, documento["mensaje"]!.ToString(), documento));
});

app.MapPost("/factura/generarformatos/{sistema}/{idSucursal}", async (string sistema, string idSucursal, HttpRequest request) =>
{
    var pedido = await Leer(request);
    var (documento, _, _) = comprobantes.Formatos(sistema, idSucursal, $"{pedido["serie"]}{pedido["folio"]}", null);
    return Json(documento == null ? Respuesta(false, $"No existe el documento {pedido["serie"]}{pedido["folio"]}.", pedido)
                                  : Respuesta(true, "Formatos PDF y XML generados correctamente.", documento));
});

app.MapGet("/factura/enviar/{sistema}/{serieFolio}/{idCliente}/{idSucursal}", (string sistema, string serieFolio, string idCliente, string idSucursal) =>
{
    var (documento, rutaXml, rutaPdf) = comprobantes.Formatos(sistema, idSucursal, serieFolio, null);
    if (documento == null) return Json(Respuesta(false, $"No existe el documento {serieFolio}.", null));
    var fiscales = documento["datosFiscales"];
    var correos = new[] { documento["correoGenerico"], fiscales?["correo"], fiscales?["correo2"], fiscales?["correo3"] }
        .Select(c => c?.ToString().Trim() ?? "").Where(c => c.Contains('@')).Distinct().ToList();
    if (correos.Count == 0) return Json(Respuesta(false, $"El cliente {idCliente} no tiene correo para el documento {serieFolio}.", null));
    try
    {
        using var mensaje = new MailMessage(config["Correo:Remitente"]!, string.Join(",", correos), $"Comprobantes {serieFolio}", $"Se adjuntan el XML y el PDF del documento {serieFolio}.");
        mensaje.Attachments.Add(new Attachment(rutaXml!));
        mensaje.Attachments.Add(new Attachment(rutaPdf!));
        using var smtp = new SmtpClient(config["Correo:Servidor"], int.Parse(config["Correo:Puerto"]!));
        smtp.Send(mensaje);
    }
    catch (Exception ex) when (ex is SmtpException or IOException)
    {
        return Json(Respuesta(false, ex.Message, null));
    }
    return Json(Respuesta(true, $"Documentos enviados a {string.Join(", ", correos)}.", null));
});

app.MapPost("/facturaproducto/guardar/{sistema}/{idSucursal}", async (string sistema, string idSucursal, HttpRequest request) =>
{
    var producto = await Leer(request);
    string codigo = producto["codigoInterno"]?.ToString().Trim() ?? "";
    if (codigo == "" || codigo.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        return Json(Respuesta(false, $"Código de producto no válido: '{codigo}'.", null));
    string carpeta = Directory.CreateDirectory(Path.Combine(config["Rutas:Datos"]!, sistema, idSucursal, "productos")).FullName;
    File.WriteAllText(Path.Combine(carpeta, codigo + ".json"), producto.ToJsonString());
    return Json(Respuesta(true, $"Producto {codigo} guardado.", producto));
});

app.MapPost("/facturacliente/guardar/{sistema}/{idSucursal}", async (string sistema, string idSucursal, HttpRequest request) =>
{
    var cliente = await Leer(request);
    string rfc = cliente["datosFiscales"]?["rfc"]?.ToString().Trim() ?? "";
    if (rfc.Length is < 12 or > 13 || rfc.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        return Json(Respuesta(false, $"RFC no válido: '{rfc}'.", null));
    string carpeta = Directory.CreateDirectory(Path.Combine(config["Rutas:Datos"]!, sistema, idSucursal, "clientes")).FullName;
    File.WriteAllText(Path.Combine(carpeta, rfc + ".json"), cliente.ToJsonString());
    return Json(Respuesta(true, $"Cliente {rfc} guardado.", null));
});

// The client posts here and listens on the hub; the answers go to every client on the hub.
app.MapPost("/Factura/ConexionClienteSignalR", async (HttpRequest request, IHubContext<FacturaHub> hub) =>
{
    var cliente = await Leer(request);
    if ((int?)cliente["proceso"] == (int)ProcesoControlFactura.CONEXION_CLIENTE)
        await hub.Clients.All.SendAsync("ConfirmacionConexionClienteSignalR", cliente);
    return Results.Ok();
});

app.MapPost("/Factura/ProcesarControlFactura", async (HttpRequest request, IHubContext<FacturaHub> hub) =>
{
    var control = await Leer(request);
    var proceso = (ProcesoControlFactura)((int?)control["proceso"] ?? 0);
    bool regenerar = proceso is ProcesoControlFactura.REIMPRIMIR or ProcesoControlFactura.GENERAR_DOCUMENTOS;
    string sistema = control["configuracion"]?["sistema"]?.ToString() ?? "";
    string idSucursal = control["idSucursalDestinoProceso"]?.ToString() ?? "";
    string? ruta = control["configuracion"]?["SdkRutaComprobantes"]?.ToString();
    var secciones = control["secciones"]?.AsArray() ?? [];
    foreach (var seccion in secciones.OfType<JsonObject>())
    {
        var documento = seccion["documento"] as JsonObject ?? new JsonObject();
        documento["serie"] = seccion["serie"]?.ToString() ?? documento["serie"]?.ToString();
        documento["folio"] = int.TryParse(seccion["folio"]?.ToString(), out int folio) ? folio : 0;
        string? xml, pdf, error = null;
        if (regenerar)
        {
            var (guardado, rutaXml, rutaPdf) = comprobantes.Formatos(sistema, idSucursal, $"{documento["serie"]}{documento["folio"]}", ruta);
            documento = guardado ?? documento;
            (xml, pdf) = (rutaXml, rutaPdf);
            if (guardado == null) error = $"No existe el documento {documento["serie"]}{documento["folio"]}.";
        }
        else
        {
            (xml, pdf, error) = comprobantes.Timbrar(sistema, idSucursal, documento, seccion["productos"], ruta);
        }
        seccion["exito"] = error == null;
        seccion["mensaje"] = error ?? $"Sección {seccion["numeroSeccion"]}: documento {documento["serie"]}{documento["folio"]} {(regenerar ? "generado" : "timbrado")}.";
        seccion["timbrado"] = documento["timbrado"]?.GetValue<bool>() == true ? 1 : 0;
        seccion["folio"] = documento["folio"]?.ToString();
        seccion["idDocumentoContpaq"] = documento["idDocumentoContpaqi"]?.DeepClone();
        seccion["documento"] = documento;
        seccion["XmlBase64"] = xml == null ? null : Convert.ToBase64String(File.ReadAllBytes(xml));
        seccion["PdfBase64"] = pdf == null ? null : Convert.ToBase64String(File.ReadAllBytes(pdf));
    }
    control["proceso"] = (int)(regenerar ? ProcesoControlFactura.GENERAR_DOCUMENTOS : ProcesoControlFactura.SELLADO_FACTURA);
    int correctas = secciones.Count(s => s?["exito"]?.GetValue<bool>() == true);
    await hub.Clients.All.SendAsync("RespuestaControlFactura",
        Respuesta(correctas == secciones.Count, $"{correctas} de {secciones.Count} secciones procesadas correctamente.", control));
    return Results.Ok();
});

app.MapPost("/timbrar", async (HttpRequest request) =>
{
    var pedido = await Leer(request);
    var (code, message, data) = comprobantes.TimbrarXml(pedido["apikey"]?.ToString(), pedido["xmlCFDI"]?.ToString() ?? "");
    return Json(new JsonObject { ["code"] = code, ["message"] = message, ["data"] = data });
});

app.MapPost("/cancelar2", async (HttpRequest request) =>
{
    var pedido = await Leer(request);
    var (code, message) = comprobantes.Cancelar(pedido["apikey"]?.ToString(), pedido["uuid"]?.ToString(), pedido["motivo"]?.ToString());
    return Json(new JsonObject { ["code"] = code, ["message"] = message });
});

app.Run();
