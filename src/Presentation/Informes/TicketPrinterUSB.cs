/*
 * Prints a fixed sample ticket on a receipt printer over a serial port at 9600 baud. The
 * constructor chooses the port once through FindPrinterPort. FindPrinterPort lists the COM ports,
 * tries them in sorted order and takes the first that opens and accepts a two-byte init write. If
 * none does, it takes whatever the user types at the console. PrintSampleTicket reuses that name
 * to send init bytes, text lines and a cut command, and it reports the outcome on the console
 * instead of throwing.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Presentation.Informes
{
    public class TicketPrinterUSB
    {
        private string _portName;

        /// <summary>
        /// Constructor: busca automáticamente el puerto de la impresora.
        /// </summary>
        public TicketPrinterUSB()
        {
            // This is null when no COM ports exist, and PrintSampleTicket then stops with an error
            // message.
            _portName = FindPrinterPort();
        }

        /// <summary>
        /// Imprime un ticket de venta de ejemplo.
        /// </summary>
        public void PrintSampleTicket()
        {
            // Also catches an empty line typed at the console prompt, or a null from ReadLine when
            // input has ended.
            if (string.IsNullOrEmpty(_portName))
            {
                Console.WriteLine("ERROR: No se pudo encontrar la impresora.");
                return;
            }

            try
            {
                // The using block closes the port even when a write throws.
                using (var port = new SerialPort(_portName, 9600))
                {
                    port.Open();

                    // 1. Inicializar impresora (ESC @)
                    port.Write(new byte[] { 0x1B, 0x40 }, 0, 2);

                    // 2. Encabezado
                    port.WriteLine("MI NEGOCIO");
                    port.WriteLine("Ticket de Venta");
                    port.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                    port.WriteLine(new string('-', 32));

                    // 3. Productos
                    port.WriteLine("Producto 1          $100.00");
                    port.WriteLine("Producto 2           $50.00");
                    port.WriteLine("TOTAL: $150.00");
                    // WriteLine appends the port's NewLine, so this sends four line feeds in all.
                    port.WriteLine("\n\n\n");

                    // 4. Cortar papel (GS V A 0)
                    port.Write(new byte[] { 0x1D, 0x56, 0x41, 0x00 }, 0, 4);

                    Console.WriteLine("Ticket impreso exitosamente!");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al imprimir: " + ex.Message);
            }
        }

        /// <summary>
        /// Busca el puerto COM de la impresora y lo prueba.
        /// </summary>
        private string FindPrinterPort()
        {
            var ports = SerialPort.GetPortNames();
            if (!ports.Any())
            {
                Console.WriteLine("No hay puertos COM disponibles.");
                Console.WriteLine("Conecta la impresora USB y reinicia el programa.");
                return null;
            }

            Console.WriteLine("Puertos COM detectados:");
            foreach (var p in ports)
                Console.WriteLine(" - " + p);

            // Probar puertos en orden
            foreach (var port in ports.OrderBy(p => p))
            {
                try
                {
                    Console.WriteLine($"Probando puerto {port}...");
                    using (var serialPort = new SerialPort(port, 9600))
                    {
                        serialPort.Open();
                        // Enviar comando sencillo de inicialización
                        serialPort.Write(new byte[] { 0x1B, 0x40 }, 0, 2);
                        // No reply is read, so a port counts as responding whenever the open and
                        // the write do not throw.
                        Thread.Sleep(100);
                        serialPort.Close();
                        Console.WriteLine($"✓ Puerto {port} responde correctamente.");
                        return port;
                    }
                }
                catch (Exception)
                {
                    // Any exception, such as a port that is busy or missing, marks that port
                    // unavailable and moves on to the next one.
                    Console.WriteLine($"✗ Puerto {port} no disponible.");
                }
            }

            // Si ninguno respondió, pedir al usuario
            Console.WriteLine("No se pudo encontrar una impresora conectada.");
            Console.WriteLine("¿Qué puerto deseas usar? (ej: COM3): ");
            // The typed name is returned without being opened or tested.
            return Console.ReadLine();
        }
    }
}
