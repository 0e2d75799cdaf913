/*
 * Builds a self-signed RSA certificate and a password-encrypted PKCS#8 key with BouncyCastle,
 * writes them as .cer and .key files in a new temp folder, and checks SelloDigital against them.
 * leerCER must read the tax id and certificate number from the certificate, and Certificado must
 * return its DER bytes in Base64. Sellar must produce a SHA256withRSA signature over the UTF-8
 * bytes of the chain that the certificate's public key verifies.
 */
using System;
using System.IO;
using System.Text;
using Common.Utils;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Tests.Comportamiento
{
    public class SelloDigitalTests
    {
        [Fact]
        public void ElSelloSeFirmaConLaLlaveProtegidaYSeVerificaConElCertificado()
        {
            var generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair llaves = generador.GenerateKeyPair();
            var titular = new X509Name("CN=EMISOR PRUEBA, 2.5.4.45=EKU9003173C9 / VADA800927HSRSRL05");
            var certificador = new X509V3CertificateGenerator();
            certificador.SetSerialNumber(new BigInteger("3330303031303030303030333030303233373038", 16));
            certificador.SetIssuerDN(titular);
            certificador.SetSubjectDN(titular);
            certificador.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificador.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certificador.SetPublicKey(llaves.Public);
            X509Certificate certificado = certificador.Generate(new Asn1SignatureFactory("SHA256WITHRSA", llaves.Private));

            string carpeta = Path.Combine(Path.GetTempPath(), "csd_" + Path.GetRandomFileName());
            Directory.CreateDirectory(carpeta);
            string rutaCer = Path.Combine(carpeta, "csd.cer"), rutaKey = Path.Combine(carpeta, "csd.key");
            File.WriteAllBytes(rutaCer, certificado.GetEncoded());
            // The key file is the DER of an EncryptedPrivateKeyInfo under PBE with SHA and 3-key
            // triple DES, which Sellar has to decrypt with the same password.
            File.WriteAllBytes(rutaKey, EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo(
                PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc, "12345678a".ToCharArray(), new byte[8], 2048,
                llaves.Private).GetEncoded());

            // The certificate number is asserted against the serial number set on the certificate
            // above.
            SelloDigital.leerCER(rutaCer, out string rfc, out string serie, out string sello, out string noCertificado);
            Assert.Equal("EKU9003173C9", rfc);
            Assert.Equal("30001000000300023708", noCertificado);
            Assert.Equal(Convert.ToBase64String(certificado.GetEncoded()), new SelloDigital().Certificado(rutaCer));

            string cadena = "||4.0|A|15|2026-12-14T10:00:00|01|30001000000300023708|100.00|MXN|116.00|I|01|PUE|64000||";
            byte[] firma = Convert.FromBase64String(new SelloDigital().Sellar(cadena, rutaKey, "12345678a"));
            ISigner verificador = SignerUtilities.GetSigner("SHA256withRSA");
            verificador.Init(false, llaves.Public);
            byte[] datos = Encoding.UTF8.GetBytes(cadena);
            verificador.BlockUpdate(datos, 0, datos.Length);
            Assert.True(verificador.VerifySignature(firma));
            // A wrong password must make Sellar throw rather than return a signature.
            Assert.ThrowsAny<Exception>(() => new SelloDigital().Sellar(cadena, rutaKey, "otra"));
            Directory.Delete(carpeta, true);
        }
    }
}
