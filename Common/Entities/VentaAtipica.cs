/*
 * Marks an atypical sale tied to an element by type, id, consecutivo and date, with comments and
 * sucursal. It holds both remision and ticket product lists; nothing here requires only one of
 * them to be filled.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class VentaAtipica
    {
        public string comentarios { get; set; }
        public int consecutivoElemento { get; set; }
        public Elemento elemento { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaElemento { get; set; }
        public long idElemento { get; set; }
        public int idVentaAtipica { get; set; }
        public List<ProductoRemision> productosRemision { get; set; }
        public List<ProductoTicket> productosTicket { get; set; }
        public Sucursal sucursal { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
