/*
 * Reads the payment methods with estatus 0 in id order, copied into a list before the connection
 * is disposed so the result stays usable after return.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class FormaPagoModelo
    {
        /// <summary>
        /// The active payment methods by id.
        /// </summary>
        public IEnumerable<FormaPago> catalogo()
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<FormaPago>("select idformapago, descripcion, requierereferencia from formapago where estatus = 0 order by idformapago").ToList();
            }
        }
    }
}
