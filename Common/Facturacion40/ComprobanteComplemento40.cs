/*
 * Holds complement content as raw XmlElement nodes, with no typed fields.
 */
using System.Xml;

namespace Common.Facturacion40
{
    public class ComprobanteComplemento40
    {
        public XmlElement[] Any { get; set; }
    }
}
