/*
 * Holiday entity with a date, description, status, audit fields and a MovimientoSucursal.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class DiaFestivo
    {
        /// <summary>
        /// CODIGO_MODELO is read-only. Each read recomputes it from the int value of
        /// CodigoModelo.DIA_FESTIVO.
        /// </summary>
        public string CODIGO_MODELO => ((int)CodigoModelo.DIA_FESTIVO).ToString();
        public string descripcion { get; set; }
        public EstatusEntidad estatus { get; set; }
        public DateTime fecha { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idDiaFestivo { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
