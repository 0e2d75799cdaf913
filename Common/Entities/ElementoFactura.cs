/*
 * Identifies one source element on a document by id and TipoElemento, with an int esPrincipal
 * flag. Documento.elementos holds a list of these.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class ElementoFactura
    {
        public int esPrincipal { get; set; }
        public DateTime fechaElemento { get; set; }
        public long idElemento { get; set; }
        public TipoElemento tipoElemento { get; set; }
    }
}
