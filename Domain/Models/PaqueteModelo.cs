using System.Collections.Generic;
using System.Data;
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

        /// <summary>Every package with how many products it holds, by code.</summary>
        public DataTable listaPaquetes()
        {
            using (var conexion = Conexion.abrir())
            {
                var paquetes = new DataTable();
                paquetes.Load(conexion.ExecuteReader(@"select p.idPaquete as ""idPaquete"", p.codigo, coalesce(p.descripcion, '') as descripcion,
                    (select count(*) from productoPaquete pp where pp.idPaquete = p.idPaquete) as productos from paquete p order by p.codigo"));
                return paquetes;
            }
        }

        /// <summary>Stores a new package (idPaquete 0) or the changes of one, with its products in place of the ones it had; returns its id.</summary>
        public long guardar(long idPaquete, string codigo, string descripcion, List<ProductoPaquete> productos)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    idPaquete = idPaquete > 0
                        ? conexion.ExecuteScalar<long>("update paquete set codigo = @codigo, descripcion = @descripcion where idPaquete = @idPaquete returning idPaquete",
                            new { idPaquete, codigo, descripcion }, transaccion)
                        : conexion.ExecuteScalar<long>("insert into paquete (codigo, descripcion) values (@codigo, @descripcion) returning idPaquete",
                            new { codigo, descripcion }, transaccion);
                    conexion.Execute("delete from productoPaquete where idPaquete = @idPaquete", new { idPaquete }, transaccion);
                    foreach (ProductoPaquete producto in productos)
                    {
                        conexion.Execute("insert into productoPaquete (idPaquete, codigo, cantidad) values (@idPaquete, @codigo, @cantidad)",
                            new { idPaquete, producto.codigo, producto.cantidad }, transaccion);
                    }
                    transaccion.Commit();
                    return idPaquete;
                }
            }
        }
    }
}
