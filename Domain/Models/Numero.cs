using System;

namespace Domain.Models
{
    /// <summary>
    /// Reads the numbers that some entities hold in untyped (object) members, for storing them.
    /// </summary>
    internal static class Numero
    {
        internal static long? entero(object valor) => valor == null ? (long?)null : Convert.ToInt64(valor);

        internal static double real(object valor) => valor == null ? 0 : Convert.ToDouble(valor);
    }
}
