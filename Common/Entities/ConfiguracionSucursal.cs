/*
 * A sucursal setting stored as a codigo and valor pair with a description. valoresConfiguracion
 * adds a string-to-string dictionary for several values.
 */
using System.Collections.Generic;

namespace Common.Entities
{
    public class ConfiguracionSucursal
    {
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public int idConfiguracionSucursal { get; set; }
        public Sucursal sucursal { get; set; }
        public string valor { get; set; }
        public Dictionary<string, string> valoresConfiguracion { get; set; }
    }
}
