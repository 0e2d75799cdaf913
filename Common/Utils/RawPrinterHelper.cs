/*
 * Sends text to a CUPS queue by piping it into lp, and reports success by lp's exit code.
 */
using System.Diagnostics;
using System.Text;

namespace Common.Utils
{
    // Texto de ticket enviado tal cual a la cola de impresión (CUPS: lp).
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string printerName, string text)
        {
            var inicio = new ProcessStartInfo("lp", "-d \"" + printerName + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process lp = Process.Start(inicio))
            {
                byte[] datos = Encoding.UTF8.GetBytes(text);
                lp.StandardInput.BaseStream.Write(datos, 0, datos.Length);
                // Closing standard input marks the end of the job; without it lp would keep
                // waiting for more data and WaitForExit would block.
                lp.StandardInput.Close();
                lp.WaitForExit();
                // Only an exit code of 0 counts as success; if lp cannot be started at all,
                // Process.Start throws instead of returning false.
                return lp.ExitCode == 0;
            }
        }
    }
}
