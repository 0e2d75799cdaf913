/*
 * Plain data holder with no logic. FechaLimite is nullable, DatosAdicionales is an untyped object
 * and Prioridad uses its own enum type. Estado and estatus are two separate string properties,
 * each set on its own.
 */
using System;
using Common.ValueObjects;

namespace Common.Utils
{
    public class Pendiente
    {
        public string AsignadoA { get; set; }
        public string Cliente { get; set; }
        public object DatosAdicionales { get; set; }
        public string Descripcion { get; set; }
        public string Estado { get; set; }
        public string estatus { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaLimite { get; set; }
        public long Id { get; set; }
        public Prioridad Prioridad { get; set; }
        public string textoVer { get; set; }
        public string Tipo { get; set; }
        public string Titulo { get; set; }
        public string urlMaps { get; set; }
    }
}
