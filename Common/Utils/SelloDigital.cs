using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Common.Utils
{
    // Certificado de sello digital (CSD) del emisor: datos del .cer y sello SHA256withRSA con la llave .key.
    public class SelloDigital
    {
        // rfc: identificador único del titular; serie: número de serie en hexadecimal; sello: el certificado en base 64;
        // noCertificado: el número de serie como lo escribe el CFDI (cada par hexadecimal es un dígito ASCII).
        public static void leerCER(string rutaCer, out string rfc, out string serie, out string sello, out string noCertificado)
        {
            var certificado = new X509Certificate2(File.ReadAllBytes(rutaCer));
            string titular = certificado.Subject.Split(',').Select(p => p.Trim())
                .FirstOrDefault(p => p.StartsWith("OID.2.5.4.45=") || p.StartsWith("2.5.4.45=") || p.StartsWith("x500UniqueIdentifier=")) ?? "";
            rfc = titular.Contains("=") ? titular.Substring(titular.IndexOf('=') + 1).Split('/')[0].Trim() : "";
            serie = certificado.SerialNumber;
            sello = Convert.ToBase64String(certificado.RawData);
            var digitos = new StringBuilder();
            for (int i = 0; i + 1 < serie.Length; i += 2)
                digitos.Append((char)Convert.ToByte(serie.Substring(i, 2), 16));
            noCertificado = digitos.ToString();
        }

        public string Certificado(string rutaCer)
        {
            return Convert.ToBase64String(File.ReadAllBytes(rutaCer));
        }

        public string Sellar(string cadenaOriginal, string rutaKey, string clavePrivada)
        {
            AsymmetricKeyParameter llave = PrivateKeyFactory.DecryptKey(clavePrivada.ToCharArray(), File.ReadAllBytes(rutaKey));
            ISigner firmante = SignerUtilities.GetSigner("SHA256withRSA");
            firmante.Init(true, llave);
            byte[] datos = Encoding.UTF8.GetBytes(cadenaOriginal);
            firmante.BlockUpdate(datos, 0, datos.Length);
            return Convert.ToBase64String(firmante.GenerateSignature());
        }
    }
}
