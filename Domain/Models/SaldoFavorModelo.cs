using System.Data;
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

        /// <summary>
        /// The client's credits in favour with what their movements have used and what is left (monto less the movements).
        /// </summary>
        public DataTable saldosCliente(long idCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                tabla.Load(conexion.ExecuteReader(@"select s.idSaldoFavor as ""idSaldoFavor"", s.fechaCreacion as ""fechaCreacion"", s.monto,
                    coalesce(sum(m.monto), 0) as aplicado, s.monto - coalesce(sum(m.monto), 0) as disponible
                    from saldoFavor s left join movimientosSaldoFavor m on m.idSaldoFavor = s.idSaldoFavor
                    where s.idCliente = @idCliente group by s.idSaldoFavor order by s.fechaCreacion desc", new { idCliente }));
                return tabla;
            }
        }

        /// <summary>Registers a credit in favour of the client; returns its id.</summary>
        public long guardarSaldoFavor(long idCliente, double monto)
        {
            using (var conexion = Conexion.abrir())
                return conexion.ExecuteScalar<long>("insert into saldoFavor (idCliente, monto) values (@idCliente, @monto) returning idSaldoFavor", new { idCliente, monto });
        }

        /// <summary>
        /// Uses the amount of the incident from the credit (a movement) and registers the incident, generated, for the
        /// client; returns its id.
        /// </summary>
        public long aplicarSaldoFavor(long idCliente, long idSaldoFavor, IncidenciaCliente incidencia)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    conexion.Execute("insert into movimientosSaldoFavor (idSaldoFavor, monto) values (@idSaldoFavor, @monto)",
                        new { idSaldoFavor, incidencia.monto }, transaccion);
                    long idIncidenciaCliente = conexion.ExecuteScalar<long>(@"insert into incidenciacliente (idcliente, tipo, monto, estatus)
                        values (@idCliente, @tipo, @monto, 0) returning idincidenciacliente", new { idCliente, tipo = (int)incidencia.tipo, incidencia.monto }, transaccion);
                    transaccion.Commit();
                    return idIncidenciaCliente;
                }
            }
        }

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
