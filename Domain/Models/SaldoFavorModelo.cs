using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Customers' credit in their favour and its movements, as the batch screen replicates them between branches.
    /// </summary>
    public class SaldoFavorModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>Records the movement that replicated the credit movement (idEntidad names it).</summary>
        public void guardaMigradoDescargadoMovimientoSaldo(MovimientosSaldoFavor movimientosSaldoFavor, TipoMovimiento tipoMovimiento)
        {
            registrar(movimientosSaldoFavor.movimientoSucursal);
        }

        /// <summary>Records the movement that replicated the credit (idEntidad names it).</summary>
        public void guardaMigradoDescargadoSaldoFavor(SaldoFavor saldoFavor, TipoMovimiento tipoMovimiento)
        {
            registrar(saldoFavor.movimientoSucursal);
        }

        public MovimientosSaldoFavor movimientoSaldoFavorPorId(long idMovimientoSaldoFavor)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<MovimientosSaldoFavor>("select * from movimientosSaldoFavor where idMovimientoSaldoFavor = @idMovimientoSaldoFavor",
                    new { idMovimientoSaldoFavor });
            }
        }

        public SaldoFavor saldoFavorPorId(long idSaldoFavor)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<SaldoFavor>("select * from saldoFavor where idSaldoFavor = @idSaldoFavor", new { idSaldoFavor });
            }
        }

        private static void registrar(MovimientoSucursal movimientoSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                MovimientoSucursalModelo.registrar(conexion, movimientoSucursal, movimientoSucursal?.idEntidad ?? 0);
            }
        }
    }
}
