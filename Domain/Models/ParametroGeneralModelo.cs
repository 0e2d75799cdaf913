using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace Domain.Models
{
    public class ParametroGeneralModelo
    {
        /// <summary>
        /// Codes of the general parameters that are switched on.
        /// </summary>
        public List<string> parametrosActivos()
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<string>("select codigo from parametrogeneral where activo order by codigo").ToList();
            }
        }
    }
}
