/*
 * Checks Utils.enviarCorreo against a fake SMTP server on the local machine. A listener on a free
 * loopback port accepts one connection, answers with minimal SMTP replies and records every
 * command and message line, so the test can check the sender, recipients, subject and attachment
 * name. A second test points the sender at a port that was just closed and expects an exception.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Xunit;

namespace Tests.Comportamiento
{
    public class CorreoTests
    {
        // Buzón SMTP mínimo en 127.0.0.1 que atiende una sola conversación y devuelve lo recibido.
        private static Task<string> buzon(TcpListener escucha)
        {
            // Runs on a worker thread because AcceptTcpClient blocks until enviarCorreo connects.
            return Task.Run(() =>
            {
                using (TcpClient cliente = escucha.AcceptTcpClient())
                using (var flujo = cliente.GetStream())
                using (var lector = new StreamReader(flujo, Encoding.ASCII))
                using (var escritor = new StreamWriter(flujo, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    var recibido = new StringBuilder();
                    // The 220 greeting goes out first, because an SMTP client waits for it before
                    // sending EHLO.
                    escritor.WriteLine("220 buzon");
                    string linea;
                    while ((linea = lector.ReadLine()) != null)
                    {
                        recibido.AppendLine(linea);
                        string orden = linea.ToUpperInvariant();
                        // EHLO and HELO get 250, and every other command except DATA and QUIT gets
                        // "250 ok", so MAIL FROM and RCPT TO are accepted and recorded.
                        if (orden.StartsWith("EHLO") || orden.StartsWith("HELO")) escritor.WriteLine("250 buzon");
                        else if (orden.StartsWith("DATA"))
                        {
                            escritor.WriteLine("354 datos");
                            // Message lines are recorded until the single dot that ends DATA. The
                            // dot itself is not recorded.
                            while ((linea = lector.ReadLine()) != null && linea != ".")
                                recibido.AppendLine(linea);
                            escritor.WriteLine("250 recibido");
                        }
                        else if (orden.StartsWith("QUIT")) { escritor.WriteLine("221 adios"); break; }
                        else escritor.WriteLine("250 ok");
                    }
                    return recibido.ToString();
                }
            });
        }

        [Fact]
        public async Task ElCorreoSaleAlServidorSmtpConfiguradoConSusAdjuntos()
        {
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint.
            var escucha = new TcpListener(IPAddress.Loopback, 0);
            escucha.Start();
            try
            {
                Task<string> conversacion = buzon(escucha);
                string adjunto = Path.Combine(Path.GetTempPath(), "factura_" + Path.GetRandomFileName() + ".pdf");
                File.WriteAllText(adjunto, "%PDF-1.4");
                var configuracion = new ConfiguracionCorreo
                {
                    servidor = "127.0.0.1", puerto = ((IPEndPoint)escucha.LocalEndpoint).Port, correo = "facturas@example.com", nombre = "Facturas"
                };
                // The recipient string holds two addresses separated by a semicolon, and a copy
                // address is passed last. Each one must appear as its own RCPT TO.
                Utils.enviarCorreo("Factura A-15", ElementoMail.FacturaContpaqi, "cliente@example.com; otro@example.com", new List<string> { adjunto },
                    configuracion, true, true, false, "Cliente Uno", "copia@example.com");
                // Waits up to 10 seconds. If the conversation has not finished, WhenAny returns
                // the delay task and the assertion fails instead of hanging.
                Assert.Same(conversacion, await Task.WhenAny(conversacion, Task.Delay(10000)));
                string recibido = await conversacion;
                Assert.Contains("MAIL FROM:<facturas@example.com>", recibido);
                Assert.Contains("RCPT TO:<cliente@example.com>", recibido);
                Assert.Contains("RCPT TO:<otro@example.com>", recibido);
                Assert.Contains("RCPT TO:<copia@example.com>", recibido);
                Assert.Contains("Factura A-15", recibido);
                Assert.Contains(Path.GetFileName(adjunto), recibido);
                File.Delete(adjunto);
            }
            finally
            {
                escucha.Stop();
            }
        }

        [Fact]
        public void UnServidorSmtpQueNoRespondeHaceFallarElEnvioSinMensaje()
        {
            var escucha = new TcpListener(IPAddress.Loopback, 0);
            escucha.Start();
            int puerto = ((IPEndPoint)escucha.LocalEndpoint).Port;
            // Stopping the listener leaves a port that nothing listens on, so connecting to it
            // fails and the send must throw.
            escucha.Stop();
            var configuracion = new ConfiguracionCorreo { servidor = "127.0.0.1", puerto = puerto, correo = "facturas@example.com" };
            Assert.ThrowsAny<System.Exception>(() => Utils.enviarCorreo("Cobro", ElementoMail.COBRO_ELEMENTO, "cliente@example.com",
                new List<string>(), configuracion, false, false, false, "Cliente"));
        }
    }
}
