/*
 * Flat row describing one comprobante. It names the source element through TipoElemento elemento,
 * idElemento, consecutivoElemento and idSucursalOrigen, and adds fiscal and document ids, an
 * amount and status text. It has no behaviour, so every value comes from whoever builds the row.
 */
using System;
using Common.Entities;
using Common.ValueObjects;

namespace Common.Catalogs
{
    public class CatalogoComprobantes
    {
        public int consecutivoElemento { get; set; }
        public string correo { get; set; }
        public TipoElemento elemento { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaElemento { get; set; }
        public string filtro { get; set; }
        public int folio { get; set; }
        public string formaPago { get; set; }
        public long idCliente { get; set; }
        public long idDatosFiscales { get; set; }
        public int idDocumento { get; set; }
        /// <summary>
        /// idDocumentoContpaqi is a long and idDocumento is an int. They are separate fields, and
        /// nothing here links them.
        /// </summary>
        public long idDocumentoContpaqi { get; set; }
        public long idElemento { get; set; }
        public long idSucursalOrigen { get; set; }
        public string mensaje { get; set; }
        public double monto { get; set; }
        public string nombre { get; set; }
        public bool nuevoProceso { get; set; }
        public bool seccionada { get; set; }
        public string serie { get; set; }
        public string sucursal { get; set; }
        /// <summary>
        /// timbrado is text here but a bool on Documento, so copying between the two needs a
        /// conversion.
        /// </summary>
        public string timbrado { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
