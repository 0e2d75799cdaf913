/*
 * Guards the embedded resources of the Presentation assembly, reached through the assembly that
 * holds ToastType. One test scans every .cs source file under the source folder for designer code
 * that builds a ComponentResourceManager and reads keys with GetObject, then checks that each key
 * resolves in the matching compiled resource. The other loads every Bitmap property of
 * Presentation.Properties.Resources and expects none to be null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Presentation.MensajesToast;
using Xunit;

namespace Tests.Comportamiento
{
    public class RecursosTests
    {
        private static readonly Assembly presentation = typeof(ToastType).Assembly;

        [Fact]
        public void CadaLlaveQueLeeUnDisenadorSeEncuentraEnElRecursoDeSuPantalla()
        {
            var faltantes = new List<string>();
            foreach (string archivo in Directory.GetFiles(Fuentes.carpetaSrc(), "*.cs", SearchOption.AllDirectories))
            {
                string texto = File.ReadAllText(archivo);
                Match tipo = Regex.Match(texto, @"ComponentResourceManager\(typeof\(([\w.]+)\)\)");
                var llaves = Regex.Matches(texto, @"GetObject\(""([^""]+)""\)").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                // Files with no resource manager or no GetObject keys are skipped.
                if (!tipo.Success || llaves.Count == 0)
                    continue;
                // The base name is the first namespace declared in the file plus the last segment
                // of the typeof argument, e.g. namespace Presentation.Ventas with
                // typeof(frmVentas) gives Presentation.Ventas.frmVentas.
                string clase = tipo.Groups[1].Value.Split('.').Last();
                string espacio = Regex.Match(texto, @"namespace\s+([\w.]+)").Groups[1].Value;
                var recursos = new ResourceManager(espacio + "." + clase, presentation);
                foreach (string llave in llaves)
                {
                    object valor = null;
                    // A missing resource file throws instead of returning null, so both cases end
                    // up in the list of missing keys, which is reported in full by the final
                    // assertion.
                    try { valor = recursos.GetObject(llave); } catch (MissingManifestResourceException) { }
                    if (valor == null)
                        faltantes.Add(clase + ": " + llave);
                }
            }
            Assert.Empty(faltantes);
        }

        [Fact]
        public void CadaImagenDePropertiesResourcesSeCarga()
        {
            var propiedades = presentation.GetType("Presentation.Properties.Resources")
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(p => p.PropertyType == typeof(System.Drawing.Bitmap)).ToList();
            Assert.NotEmpty(propiedades);
            Assert.Empty(propiedades.Where(p => p.GetValue(null) == null).Select(p => p.Name));
        }
    }
}
