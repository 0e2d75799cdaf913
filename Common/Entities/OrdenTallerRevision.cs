/*
 * Holds one revision that points back to its OrdenTaller only by the long idOrdenTaller and has an
 * int key of its own. It keeps a long mecanicoAsignado, tiempoEstimado and trabajoRealizar as
 * strings, and a List of RefaccionEnTaller. The seUsaronRefacciones flag sits beside that list,
 * but nothing here keeps the flag in step with whether the list has items.
 */
using System;
using System.Collections.Generic;

namespace Common.Entities
{
    public class OrdenTallerRevision
    {
        public string comentarios { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idOrdenTaller { get; set; }
        public int idOrdenTallerRevision { get; set; }
        public long mecanicoAsignado { get; set; }
        public List<RefaccionEnTaller> refacciones { get; set; }
        public bool seUsaronRefacciones { get; set; }
        public string tiempoEstimado { get; set; }
        public string trabajoRealizar { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
