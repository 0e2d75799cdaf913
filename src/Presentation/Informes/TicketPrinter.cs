/*
 * Sends raw printer command bytes and text to a receipt printer over a serial port, opening the
 * port at the start of each print and closing it in a finally block. PrintTicket writes a fixed
 * receipt whose lines are all literals, switching alignment, height and bold with the UtilsPOS
 * byte arrays and ending with a cut. PrintText wraps any given text between the same init and cut
 * sequences.
 */
using Common.Cache;
using Common.Entities;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.IO.Ports;
using System.Text;

using System.Windows.Forms;

namespace Presentation.Informes
{
    public class TicketPrinter
    {
        private SerialPort _serialPort;

        public TicketPrinter(string portName, int baudRate = 9600)
        {
            // The port is configured here but not opened. Eight data bits, no parity and one stop
            // bit are fixed; only the name and the baud rate vary.
            _serialPort = new SerialPort(portName, baudRate)
            {
                Parity = Parity.None,
                DataBits = 8,
                StopBits = StopBits.One
            };
        }

        public void PrintTicket()
        {
            try
            {
                // Open throws if the port is already open, so calls must not overlap. The finally
                // block closes the port so the next call can open it again.
                _serialPort.Open();

                // Inicializar la impresora
                _serialPort.Write(UtilsPOS.INIT, 0, UtilsPOS.INIT.Length);

                // Encabezado del ticket
                _serialPort.Write(UtilsPOS.ALIGN_CENTER, 0, UtilsPOS.ALIGN_CENTER.Length);
                _serialPort.Write(UtilsPOS.DOUBLE_HEIGHT_ON, 0, UtilsPOS.DOUBLE_HEIGHT_ON.Length);
                _serialPort.WriteLine("MI NEGOCIO");
                _serialPort.Write(UtilsPOS.NORMAL_TEXT, 0, UtilsPOS.NORMAL_TEXT.Length);

                _serialPort.WriteLine("Dirección: Calle 123");
                _serialPort.WriteLine("Tel: 555-1234");
                _serialPort.WriteLine("Fecha: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                _serialPort.WriteLine(new string('-', 32));

                // Cuerpo del ticket
                _serialPort.Write(UtilsPOS.ALIGN_LEFT, 0, UtilsPOS.ALIGN_LEFT.Length);
                _serialPort.Write(UtilsPOS.BOLD_ON, 0, UtilsPOS.BOLD_ON.Length);
                _serialPort.WriteLine("PRODUCTO       CANT   TOTAL");
                _serialPort.Write(UtilsPOS.BOLD_OFF, 0, UtilsPOS.BOLD_OFF.Length);

                _serialPort.WriteLine("Producto 1     2      $100");
                _serialPort.WriteLine("Producto 2     1       $50");
                _serialPort.WriteLine(new string('-', 32));

                // Pie del ticket
                _serialPort.Write(UtilsPOS.ALIGN_RIGHT, 0, UtilsPOS.ALIGN_RIGHT.Length);
                _serialPort.Write(UtilsPOS.BOLD_ON, 0, UtilsPOS.BOLD_ON.Length);
                _serialPort.WriteLine("TOTAL: $150");
                _serialPort.Write(UtilsPOS.BOLD_OFF, 0, UtilsPOS.BOLD_OFF.Length);

                // Espacio y corte
                _serialPort.WriteLine("\n\n");
                _serialPort.Write(UtilsPOS.CUT, 0, UtilsPOS.CUT.Length);
            }
            catch (Exception ex)
            {
                // Failures are only written to the console and never reach the caller, unlike in
                // PrintText.
                Console.WriteLine("Error: " + ex.Message);
            }
            finally
            {
                if (_serialPort.IsOpen) _serialPort.Close();
            }
        }

        public void PrintText(string text)
        {
            try
            {
                _serialPort.Open();
                _serialPort.Write(UtilsPOS.INIT, 0, UtilsPOS.INIT.Length);
                // Encoding.ASCII gives one byte per character, so text.Length is the byte count;
                // characters outside ASCII are sent as '?'.
                _serialPort.Write(Encoding.ASCII.GetBytes(text), 0, text.Length);
                _serialPort.Write(UtilsPOS.CUT, 0, UtilsPOS.CUT.Length);
            }
            finally
            {
                if (_serialPort.IsOpen) _serialPort.Close();
            }
        }
    }
}
