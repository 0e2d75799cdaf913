/*
 * Describes one node as plain auto-properties: its codigo and codigoPrincipal, a padre string and
 * a nivel int, a consecutivo, rutaFisica and nombreArchivoCarpeta strings, a TipoArchivo, a double
 * porcentaje, two permission flags and creation and modification audit fields. padre is only a
 * string, and no object reference or check ties it to another node's codigo.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class EstructuraSucursal
    {
        public string codigo { get; set; }
        public string codigoPrincipal { get; set; }
        public int consecutivo { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public int nivel { get; set; }
        public string nombreArchivoCarpeta { get; set; }
        public string padre { get; set; }
        public bool permiteAgregar { get; set; }
        public bool permiteModificar { get; set; }
        public double porcentaje { get; set; }
        public string rutaFisica { get; set; }
        public TipoArchivo tipoArchivo { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
