using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class PrestamoModelo
    {
        /// <summary>Stores the edited instalments of a loan's schedule (new ones are added).</summary>
        public bool guardarMovimientos(Prestamo prestamo)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    foreach (var m in prestamo.movimientos)
                    {
                        var valores = new
                        {
                            m.idMovimientoPrestamo, idPrestamo = m.idPrestamo > 0 ? m.idPrestamo : prestamo.idPrestamo, m.descripcion, m.montoInicial, m.montoCobrar,
                            m.montoFinal, periodoInicial = (int)m.periodoInicial, periodoFinal = (int)m.periodoFinal, m.fechaInicial, m.fechaFinal,
                            estatus = (int)m.estatus, m.usuarioCreacion, m.fechaCreacion, m.usuarioModificacion, m.fechaModificacion
                        };
                        if (m.idMovimientoPrestamo > 0)
                            conexion.Execute(@"update movimientoPrestamo set descripcion = @descripcion, montoInicial = @montoInicial, montoCobrar = @montoCobrar,
                                montoFinal = @montoFinal, periodoInicial = @periodoInicial, periodoFinal = @periodoFinal, fechaInicial = @fechaInicial,
                                fechaFinal = @fechaFinal, estatus = @estatus, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion
                                where idMovimientoPrestamo = @idMovimientoPrestamo", valores, transaccion);
                        else
                            m.idMovimientoPrestamo = conexion.ExecuteScalar<long>(@"insert into movimientoPrestamo (idPrestamo, descripcion, montoInicial, montoCobrar,
                                montoFinal, periodoInicial, periodoFinal, fechaInicial, fechaFinal, estatus, usuarioCreacion, fechaCreacion, usuarioModificacion,
                                fechaModificacion) values (@idPrestamo, @descripcion, @montoInicial, @montoCobrar, @montoFinal, @periodoInicial, @periodoFinal,
                                @fechaInicial, @fechaFinal, @estatus, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                                returning idMovimientoPrestamo", valores, transaccion);
                    }
                    transaccion.Commit();
                    return true;
                }
            }
        }
    }
}
