/*
 * Record for one QR access entry linked to a remision in a sucursal. It holds display text
 * (titulo, textoVer, detalles), the client and remision status as strings, a Prioridad, the trip
 * number and a map link.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class AccesoQr
    {
        public string cliente { get; set; }
        public int consecutivo { get; set; }
        public string detalles { get; set; }
        public string estatusRemision { get; set; }
        public DateTime fechaCreacion { get; set; }
        public long idAccesoQr { get; set; }
        /// <summary>
        /// Only idRemision and idSucursal are stored, not Remision or Sucursal objects.
        /// </summary>
        public long idRemision { get; set; }
        public long idSucursal { get; set; }
        public int numeroViaje { get; set; }
        public Prioridad prioridad { get; set; }
        public string textoVer { get; set; }
        public string tipo { get; set; }
        public string titulo { get; set; }
        public string urlMaps { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
