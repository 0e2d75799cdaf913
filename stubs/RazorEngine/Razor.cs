// Stand-in for RazorEngine (not served here): Razor.Parse fills each @Model.X (or @Model.X.Y, @(Model.X))
// reference of the template with the model's property or field, HTML-encoded; "@@" writes "@".
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;

namespace RazorEngine
{
    public static class Razor
    {
        private static readonly Regex referencia = new Regex(@"@@|@\(Model((?:\.\w+)+)\)|@Model((?:\.\w+)+)");

        public static string Parse(string razorTemplate, object model)
        {
            return referencia.Replace(razorTemplate, m =>
            {
                if (m.Value == "@@")
                    return "@";
                string ruta = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                object valor = model;
                foreach (string nombre in ruta.Substring(1).Split('.'))
                {
                    if (valor == null)
                        break;
                    var tipo = valor.GetType();
                    var propiedad = tipo.GetProperty(nombre, BindingFlags.Public | BindingFlags.Instance);
                    var campo = propiedad == null ? tipo.GetField(nombre, BindingFlags.Public | BindingFlags.Instance) : null;
                    if (propiedad == null && campo == null)
                        throw new System.InvalidOperationException("El modelo " + tipo.Name + " no tiene el miembro '" + nombre + "' (" + m.Value + ").");
                    valor = propiedad != null ? propiedad.GetValue(valor) : campo.GetValue(valor);
                }
                return WebUtility.HtmlEncode(valor?.ToString() ?? "");
            });
        }
    }
}

namespace RazorEngine.Templating
{
    // Keeps `using RazorEngine.Templating;` of the program valid; nothing of it is used.
    internal static class Marca { }
}
