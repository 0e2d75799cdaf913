/*
 * Fiscal postal code and colonia catalog entry, with a bare int estatus and a MovimientoSucursal
 * stamp.
 */
using Common.Entities;
using Common.ValueObjects;

namespace Common.FacturacionCommon
{
    public class CfdiCodigoPostal
    {
        public string claveColonia { get; set; }
        /// <summary>
        /// Read-only: CodigoModelo.COLONIASFISCALES as numeric text, recomputed on each read.
        /// </summary>
        public string CODIGO_MODELO => ((int)CodigoModelo.COLONIASFISCALES).ToString();
        public string codigoPostal { get; set; }
        public string descripcion { get; set; }
        public int estatus { get; set; }
        public long idCodigoPostal { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
