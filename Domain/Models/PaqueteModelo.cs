using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Paquetes: a code (typed as PAQ-code) that adds a fixed set of products to a remisión.
    /// </summary>
    public class PaqueteModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>The package with that id, or else with that code, with its products unless told not to; null if none.</summary>
        public Paquete buscarPaquetePorIdCodigo(long idPaquete, string codigo, bool cargarProductos = true)
        {
            using (var conexion = Conexion.abrir())
            {
                long id = conexion.ExecuteScalar<long>(@"select coalesce(max(idPaquete), 0) from paquete where (@idPaquete > 0 and idPaquete = @idPaquete)
                    or (@idPaquete <= 0 and upper(codigo) = upper(@codigo))", new { idPaquete, codigo });
                if (id == 0) return null;
                Paquete paquete = conexion.QueryFirst<Paquete>("select * from paquete where idPaquete = @id", new { id });
                if (cargarProductos)
                {
                    paquete.productosPaquete = conexion.Query<ProductoPaquete>("select codigo, cantidad from productoPaquete where idPaquete = @id order by idProductoPaquete",
                        new { id }).ToList();
                }
                return paquete;
            }
        }

        /// <summary>Records the movement that replicated the package (idEntidad names it).</summary>
        public void guardaMigradoDescargado(Paquete paquete, TipoMovimiento tipoMovimiento)
        {
            using (var conexion = Conexion.abrir())
            {
                MovimientoSucursalModelo.registrar(conexion, paquete.movimientoSucursal, paquete.movimientoSucursal?.idEntidad ?? 0);
            }
        }
    }
}
