using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class TelefonoModelo
    {
        public TipoConexion tipoConexion { get; set; }

        public Telefono telefonoPorId(long idTelefono)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<Telefono>("select idtelefono from telefono where idtelefono = @idTelefono", new { idTelefono });
            }
        }

        public void guardaMigradoDescargado(Telefono telefono, TipoMovimiento tipoMovimiento)
        {
            Replica.guardar("telefono", "idtelefono", telefono.idTelefono, tipoMovimiento);
        }
    }
}
