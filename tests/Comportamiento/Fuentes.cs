using System;
using System.IO;

namespace Tests.Comportamiento
{
    // Carpeta src/ del repositorio, para leer lo que los diseñadores piden.
    internal static class Fuentes
    {
        internal static string carpetaSrc()
        {
            var carpeta = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(carpeta.FullName, "src", "Presentation.csproj")))
                carpeta = carpeta.Parent;
            return Path.Combine(carpeta.FullName, "src");
        }
    }
}
