/*
 * Holds creation and modification dates and users, an idSucursalOrigen, an idEntidad, a
 * codigoModelo int and ModoMovimiento and TipoMovimiento values. Many entities in these files
 * embed it.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class MovimientoSucursal
    {
        public int codigoModelo { get; set; }
        public string descripcion { get; set; }
        public int estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idEntidad { get; set; }
        public long idMovimientoSucursal { get; set; }
        public long idSucursalOrigen { get; set; }
        public ModoMovimiento modoMovimiento { get; set; }
        public TipoMovimiento tipoMovimiento { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }

        /// <summary>
        /// The nested Estatus enum has one member, PENDIENTE, with the implicit value 0. The
        /// estatus property is an int, so comparing the two needs a cast, and an estatus that was
        /// never set already equals PENDIENTE.
        /// </summary>
        public enum Estatus
        {
            PENDIENTE,
        }
    }
}
