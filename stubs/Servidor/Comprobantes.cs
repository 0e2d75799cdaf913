// Stand-in for the stamping work of the CONTPAQi invoicing service and of the CFDI stamping
// provider (PAC): folios, UUIDs, the CFDI XML with its TimbreFiscalDigital and a plain PDF,
// written into the folder the request's configuration names. What it stamped stays in the data
// folder, so formats, mails and cancellations find it later.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Linq;

namespace Servidor;

public class Comprobantes(string rutaComprobantes, string rutaDatos, Func<string, int> ultimoFolio)
{
    static readonly XNamespace cfdi = "http://www.sat.gob.mx/cfd/4", tfd = "http://www.sat.gob.mx/TimbreFiscalDigital";
    readonly Lock candado = new();

    string Carpeta(params string[] partes) => Directory.CreateDirectory(Path.Combine([rutaDatos, .. partes])).FullName;
    string Ruta(string? ruta) => string.IsNullOrWhiteSpace(ruta) ? rutaComprobantes : ruta.Replace('\\', '/');
    static decimal Numero(JsonNode? n) => decimal.TryParse(n?.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;
    static string Texto(JsonNode? n) => n?.ToString() ?? "";

    // Stamps the document: the next folio of its serie when it has none (after those stamped here and those the
    // program stored, so a folio taken when a document was saved goes to no other), a new UUID, XML and PDF.
    public (string? xml, string? pdf, string? error) Timbrar(string sistema, string idSucursal, JsonObject documento, JsonNode? productos, string? ruta)
    {
        string serie = Texto(documento["serie"]);
        var conceptos = (productos as JsonArray ?? []).OfType<JsonObject>().Select(p => (JsonNode)new JsonObject
        {
            ["codigo"] = Texto(p["codigoInterno"]),
            ["descripcion"] = Texto(p["descripcion"] ?? p["codigoInterno"]),
            // A document's products carry their quantity in cantidadVenta beside precioVenta; a section's, in cantidad beside precio.
            ["cantidad"] = Numero(p["precioVenta"] != null ? p["cantidadVenta"] : p["cantidad"]),
            ["precio"] = Numero(p["precioVenta"] ?? p["precio"]),
        }).ToArray();
        if (serie == "") return (null, null, "El documento no tiene serie.");
        if (conceptos.Length == 0) return (null, null, $"El documento {serie}{documento["folio"]} no tiene productos.");
        // A request that carries no amount (the batch's) is stored with the total it is stamped for.
        if (Numero(documento["monto"]) == 0) documento["monto"] = conceptos.Sum(c => Numero(c["cantidad"]) * Numero(c["precio"]));
        lock (candado)
        {
            string carpeta = Carpeta(sistema, idSucursal);
            var guardados = Directory.GetFiles(carpeta, "*.json").Select(f => JsonNode.Parse(File.ReadAllText(f))!["documento"]!).ToList();
            if (Numero(documento["folio"]) == 0)
                documento["folio"] = Math.Max(guardados.Where(d => Texto(d["serie"]) == serie).Select(d => (int)Numero(d["folio"])).DefaultIfEmpty(0).Max(), ultimoFolio(serie)) + 1;
            if (Numero(documento["idDocumentoContpaqi"]) == 0)
                documento["idDocumentoContpaqi"] = guardados.Count + 1;
            documento["timbrado"] = true;
            documento["documentosGenerados"] = true;
            var registro = new JsonObject
            {
                ["uuid"] = Guid.NewGuid().ToString().ToUpperInvariant(),
                ["fechaTimbrado"] = DateTime.Now.ToString("s"),
                ["ruta"] = Ruta(ruta ?? Texto(documento["rutaDocumentos"])),
                ["conceptos"] = new JsonArray(conceptos),
                ["documento"] = documento.DeepClone(),
            };
            File.WriteAllText(Path.Combine(carpeta, $"{serie}{documento["folio"]}.json"), registro.ToJsonString());
            var (xml, pdf) = Escribir(registro);
            File.Copy(xml, Path.Combine(Carpeta("pac"), $"{registro["uuid"]}.xml"), true);
            return (xml, pdf, null);
        }
    }

    // Writes again the XML and PDF of a stamped document (serie and folio joined, as the routes carry them).
    public (JsonObject? documento, string? xml, string? pdf) Formatos(string sistema, string idSucursal, string serieFolio, string? ruta)
    {
        string archivo = Path.Combine(Carpeta(sistema, idSucursal), serieFolio + ".json");
        if (serieFolio.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(archivo)) return (null, null, null);
        var registro = JsonNode.Parse(File.ReadAllText(archivo))!.AsObject();
        if (ruta != null) registro["ruta"] = Ruta(ruta);
        var (xml, pdf) = Escribir(registro);
        return (registro["documento"]!.DeepClone().AsObject(), xml, pdf);
    }

    (string xml, string pdf) Escribir(JsonObject registro)
    {
        var documento = registro["documento"]!;
        var fiscales = documento["datosFiscales"];
        string nombre = $"{registro["ruta"]}{documento["serie"]}{documento["folio"]}";
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(nombre))!);
        var conceptos = registro["conceptos"]!.AsArray().Select(c => (codigo: Texto(c!["codigo"]), descripcion: Texto(c["descripcion"]), cantidad: Numero(c["cantidad"]), precio: Numero(c["precio"]))).ToList();
        decimal total = conceptos.Sum(c => c.cantidad * c.precio);
        string receptor = Texto(documento["razonSocialGenerica"] ?? fiscales?["nombreRazonSocial"]);
        string Importe(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);

        // This CFDI has no Emisor, no Sello, no NoCertificado and no taxes, all of which a CFDI
        // 4.0 invoice stamped by a real PAC carries.
        var xml = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement(cfdi + "Comprobante",
            new XAttribute(XNamespace.Xmlns + "cfdi", cfdi),
            new XAttribute("Version", "4.0"), new XAttribute("Serie", Texto(documento["serie"])), new XAttribute("Folio", Texto(documento["folio"])),
            new XAttribute("Fecha", Texto(registro["fechaTimbrado"])), new XAttribute("FormaPago", Texto(documento["formaPago"])),
            new XAttribute("MetodoPago", Texto(documento["metodoPago"])), new XAttribute("Total", Importe(total)), new XAttribute("TipoDeComprobante", "I"),
            new XElement(cfdi + "Receptor", new XAttribute("Rfc", Texto(fiscales?["rfc"])), new XAttribute("Nombre", receptor),
                new XAttribute("DomicilioFiscalReceptor", Texto(fiscales?["codigoPostal"])), new XAttribute("RegimenFiscalReceptor", Texto(documento["regimenFiscal"])),
                new XAttribute("UsoCFDI", Texto(documento["usoCfdi"]))),
            new XElement(cfdi + "Conceptos", conceptos.Select(c => new XElement(cfdi + "Concepto",
                new XAttribute("NoIdentificacion", c.codigo), new XAttribute("Cantidad", c.cantidad.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("Descripcion", c.descripcion), new XAttribute("ValorUnitario", Importe(c.precio)), new XAttribute("Importe", Importe(c.cantidad * c.precio))))),
            new XElement(cfdi + "Complemento", Timbre(Texto(registro["uuid"]), Texto(registro["fechaTimbrado"]), ""))));
        xml.Save(nombre + ".xml");

        var lineas = new List<string>
        {
            $"Factura {documento["serie"]}{documento["folio"]}", $"UUID: {registro["uuid"]}", $"Fecha de timbrado: {registro["fechaTimbrado"]}",
            $"Receptor: {fiscales?["rfc"]} {receptor}", $"Forma de pago: {documento["formaPago"]}   Método de pago: {documento["metodoPago"]}", "",
        };
        lineas.AddRange(conceptos.Select(c => $"{c.cantidad} x {c.codigo} {c.descripcion}   {Importe(c.precio)}   {Importe(c.cantidad * c.precio)}"));
        lineas.Add($"Total: {Importe(total)}");
        File.WriteAllBytes(nombre + ".pdf", Pdf(lineas));
        return (nombre + ".xml", nombre + ".pdf");
    }

    /// <summary>
    /// SelloSAT here is only a SHA-256 hash of the UUID, date and seal, not the SAT's signature,
    /// and the stamp lacks the RfcProvCertif and NoCertificadoSAT attributes that a real
    /// TimbreFiscalDigital 1.1 has.
    /// </summary>
    static XElement Timbre(string uuid, string fecha, string selloCfd) => new(tfd + "TimbreFiscalDigital", new XAttribute(XNamespace.Xmlns + "tfd", tfd),
        new XAttribute("Version", "1.1"), new XAttribute("UUID", uuid), new XAttribute("FechaTimbrado", fecha), new XAttribute("SelloCFD", selloCfd),
        new XAttribute("SelloSAT", Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(uuid + fecha + selloCfd)))));

    // A one-page PDF with the given lines, in Helvetica.
    static byte[] Pdf(IEnumerable<string> lineas)
    {
        string texto = "BT /F1 10 Tf 14 TL 50 800 Td\n" + string.Concat(lineas.Select(l => $"({l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")}) '\n")) + "ET";
        string[] objetos =
        [
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            $"<< /Length {texto.Length} >>\nstream\n{texto}\nendstream",
        ];
        var pdf = new StringBuilder("%PDF-1.4\n");
        var posiciones = new List<int>();
        for (int i = 0; i < objetos.Length; i++)
        {
            posiciones.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objetos[i]}\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append($"xref\n0 {objetos.Length + 1}\n0000000000 65535 f \n");
        posiciones.ForEach(p => pdf.Append($"{p:D10} 00000 n \n"));
        pdf.Append($"trailer\n<< /Size {objetos.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.Latin1.GetBytes(pdf.ToString());
    }

    // The PAC's /timbrar: "200" with the XML and a new TimbreFiscalDigital, "307" when it was already stamped.
    public (string code, string message, string? data) TimbrarXml(string? apikey, string xmlCfdi)
    {
        // Any apikey that is not blank is accepted, and the CFDI's seal, certificate and content
        // are never checked, as a real PAC would do before stamping.
        if (string.IsNullOrWhiteSpace(apikey)) return ("401", "Falta la apikey.", null);
        XDocument xml;
        try { xml = XDocument.Parse(xmlCfdi.Trim()); }
        catch (XmlException ex) { return ("301", $"XML mal formado: {ex.Message}", null); }
        var raiz = xml.Root!;
        var existente = raiz.Descendants(tfd + "TimbreFiscalDigital").FirstOrDefault();
        if (existente != null) return ("307", $"El comprobante ya había sido timbrado con UUID {existente.Attribute("UUID")?.Value}.", xml.Declaration + xml.ToString());
        var complemento = raiz.Element(raiz.Name.Namespace + "Complemento");
        if (complemento == null) raiz.Add(complemento = new XElement(raiz.Name.Namespace + "Complemento"));
        string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
        complemento.Add(Timbre(uuid, DateTime.Now.ToString("s"), raiz.Attribute("Sello")?.Value ?? ""));
        string timbrado = xml.Declaration + xml.ToString();
        File.WriteAllText(Path.Combine(Carpeta("pac"), uuid + ".xml"), timbrado);
        return ("200", "Comprobante timbrado correctamente.", timbrado);
    }

    // The PAC's /cancelar2: "200" for a UUID it stamped, once.
    public (string code, string message) Cancelar(string? apikey, string? uuid, string? motivo)
    {
        // The UUID is marked cancelled at once, with no request to the SAT and no acceptance by
        // the receiver, which a real cancellation may need.
        if (string.IsNullOrWhiteSpace(apikey)) return ("401", "Falta la apikey.");
        string archivo = Path.Combine(Carpeta("pac"), Guid.TryParse(uuid, out var g) ? g.ToString().ToUpperInvariant() : "-");
        if (!File.Exists(archivo + ".xml")) return ("205", $"UUID {uuid} no encontrado.");
        if (File.Exists(archivo + ".cancelado")) return ("202", $"UUID {uuid} previamente cancelado.");
        File.WriteAllText(archivo + ".cancelado", motivo ?? "");
        return ("200", $"UUID {uuid} cancelado.");
    }
}
