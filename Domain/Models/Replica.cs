using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Applies a replicated movement (guardaMigradoDescargado) to the target store. One database serves
    /// every TipoConexion here, so the row read from the source is already the target's row: a BAJA
    /// deletes it, any other movement leaves it as read.
    /// </summary>
    internal static class Replica
    {
        public static void guardar(string tabla, string columnaId, long id, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento != TipoMovimiento.BAJA)
            {
                return;
            }
            using (var conexion = Conexion.abrir())
            {
                conexion.Execute($"delete from {tabla} where {columnaId} = @id", new { id });
            }
        }
    }
}
