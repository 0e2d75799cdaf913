/*
 * Neighbourhood entity with its postal code and location chain (Municipio, Estado, Pais), zone and
 * type. It also holds the pricing values flete, fleteDomingo, costoKm, kilometros and parametro.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Colonia
    {
        /// <summary>
        /// CODIGO_MODELO is read-only. Each read recomputes it from the int value of
        /// CodigoModelo.COLONIA.
        /// </summary>
        public string CODIGO_MODELO => ((int)CodigoModelo.COLONIA).ToString();
        public string codigoPostal { get; set; }
        public double costoKm { get; set; }
        public string descripcion { get; set; }
        public Estado estado { get; set; }
        public EstatusEntidad estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        /// <summary>
        /// The pricing values are stored independently. Nothing here derives flete from costoKm and
        /// kilometros.
        /// </summary>
        public double flete { get; set; }
        public double fleteDomingo { get; set; }
        public long idColonia { get; set; }
        public double kilometros { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Municipio municipio { get; set; }
        public Pais pais { get; set; }
        public double parametro { get; set; }
        public TipoColonia tipo { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public ZonaColonia zona { get; set; }
    }
}
