using System;

namespace Tests.Facturacion
{
    /// <summary>Values no other test uses, so each test works on rows of its own.</summary>
    internal static class Datos
    {
        private static readonly Random azar = new Random();

        public static long id()
        {
            lock (azar) return 100000000L + azar.Next(1, int.MaxValue);
        }

        public static string texto(int largo)
        {
            lock (azar) return azar.Next(0, int.MaxValue).ToString("D10").Substring(10 - largo);
        }
    }
}
