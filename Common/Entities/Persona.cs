/*
 * Holds the name fields, a TipoPersona, a List of Domicilio that starts null, the long idPersona
 * and a MovimientoSucursal reference.
 */
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Persona
    {
        public string apellidoMaterno { get; set; }
        public string apellidoPaterno { get; set; }
        /// <summary>
        /// This property is read-only and is computed on every read: it casts CodigoModelo.PERSONA
        /// to int and returns it as a decimal string, so it never depends on the object's data.
        /// </summary>
        public string CODIGO_MODELO => ((int)CodigoModelo.PERSONA).ToString();
        public List<Domicilio> domicilios { get; set; }
        public long idPersona { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string nombre { get; set; }
        public TipoPersona tipoPersona { get; set; }
    }
}
