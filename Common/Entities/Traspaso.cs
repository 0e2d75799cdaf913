/*
 * Transfer between two sucursales given by id, with its flujo, print counter and product list.
 */
using System;
using System.Collections.Generic;

namespace Common.Entities
{
    public class Traspaso : ICloneable
    {
        public int consecutivo { get; set; }
        public FlujoTraspaso flujo { get; set; }
        public long idSucursalDestino { get; set; }
        public long idSucursalOrigen { get; set; }
        public long idTraspaso { get; set; }
        public int numeroImpresion { get; set; }
        public List<ProductoTraspaso> productosTraspaso { get; set; }

        /// <summary>
        /// Shallow copy via MemberwiseClone; the clone shares the same productosTraspaso list and
        /// flujo object with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
