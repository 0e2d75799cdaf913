/*
 * Stores and finds vales. Every read funnels through completar, which fills in the branch objects
 * and the product list that the plain select leaves empty, and returns null when nothing was
 * found. guardar numbers a new vale, writes or updates it, replaces its products when given and
 * registers its branch movement, all in one transaction, so the vale and its movement are
 * committed together.
 */
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Vales: vouchers a branch issues (change of a payment, returns, free ones) and later applies as payment.
    /// </summary>
    public class ValeModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>The vale with that identificador and consecutivo in the given branch, with its products; null if none.</summary>
        public Vale buscar(Vale vale)
        {
            using (var conexion = Conexion.abrir())
            {
                // identificador matches regardless of case. A vale with no sucursal or branch id 0
                // searches every branch, and if several rows match, the first one is taken.
                return completar(conexion, conexion.QueryFirstOrDefault<Vale>(@"select * from vale where upper(identificador) = upper(@identificador)
                    and consecutivo = @consecutivo and (@idSucursal = 0 or idSucursal = @idSucursal)",
                    new { vale.identificador, vale.consecutivo, idSucursal = vale.sucursal?.idSucursal ?? 0 }));
            }
        }

        /// <summary>An issued vale still to apply whose reference (identificador-consecutivo) is the one given; null if none.</summary>
        public Vale buscarPorReferencia(string referencia)
        {
            using (var conexion = Conexion.abrir())
            {
                // The reference matches with or without zero padding, so for ABC and 12 both
                // "abc-12" and "ABC-00012" work. lpad cuts longer text to five characters, so a
                // consecutivo of six or more digits matches only unpadded. Only EMITIDO and
                // PENDIENTE vales are returned.
                return completar(conexion, conexion.QueryFirstOrDefault<Vale>(@"select * from vale where estatus in (@emitido, @pendiente)
                    and upper(@referencia) in (upper(identificador) || '-' || consecutivo, upper(identificador) || '-' || lpad(consecutivo::text, 5, '0'))",
                    new { referencia, emitido = (int)EstatusMovimientoFinanciero.EMITIDO, pendiente = (int)EstatusMovimientoFinanciero.PENDIENTE }));
            }
        }

        /// <summary>Stores a vale that comes from another branch's store, with its movement.</summary>
        public void guardaMigradoDescargado(Vale vale, TipoMovimiento tipoMovimiento)
        {
            // Stored through guardar with rehabilitar false, in the same single transaction as any
            // local save.
            guardar(vale, false);
        }

        /// <summary>
        /// Stores a new vale (numbered after the last one of its identificador) or the changes of an existing one,
        /// its products and the branch movement it carries. The id and consecutivo are set on the vale; returns the id.
        /// </summary>
        public long guardar(Vale vale, bool rehabilitar)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // A vale counts as existing only if it has an id and that row is here. A vale
                    // with an id that is not stored yet is inserted under that same id below.
                    bool existe = vale.idVale > 0 && conexion.ExecuteScalar<bool>("select exists (select 1 from vale where idVale = @idVale)", new { vale.idVale }, transaccion);
                    if (!existe && vale.consecutivo <= 0)
                    {
                        // A new vale without a consecutivo takes the next one of its identificador
                        // across all branches: if ABC-7 is the highest, it becomes 8.
                        vale.consecutivo = conexion.ExecuteScalar<int>("select coalesce(max(consecutivo), 0) + 1 from vale where identificador = @identificador",
                            new { vale.identificador }, transaccion);
                    }
                    // A default fechaOrigen is stored as null and a default fechaCreacion as the
                    // current time.
                    var datos = new
                    {
                        vale.idVale, vale.consecutivo, vale.identificador, idSucursal = vale.sucursal?.idSucursal, origen = (int)vale.origen,
                        vale.idSucursalOrigen, vale.idOrigen, vale.consecutivoOrigen, fechaOrigen = vale.fechaOrigen == default(System.DateTime) ? (System.DateTime?)null : vale.fechaOrigen,
                        vale.montoVale, vale.concepto, vale.autoriza, estatus = (int)vale.estatus, vale.comentarioEstatus,
                        idSucursalEstatus = vale.sucursalEstatus?.idSucursal, vale.usuarioCreacion,
                        fechaCreacion = vale.fechaCreacion == default(System.DateTime) ? System.DateTime.Now : vale.fechaCreacion, vale.fechaModificacion
                    };
                    // An update changes only the amount, concept, authorizer, status data and
                    // fechaOrigen; numbering, origin and branch stay as first stored. The insert
                    // adds the idVale column only when the vale brought one.
                    vale.idVale = existe
                        ? conexion.ExecuteScalar<long>(@"update vale set montoVale = @montoVale, concepto = @concepto, autoriza = @autoriza, estatus = @estatus,
                            comentarioEstatus = @comentarioEstatus, idSucursalEstatus = @idSucursalEstatus, fechaOrigen = @fechaOrigen,
                            fechaModificacion = @fechaModificacion where idVale = @idVale returning idVale", datos, transaccion)
                        : conexion.ExecuteScalar<long>(@"insert into vale (" + (vale.idVale > 0 ? "idVale, " : "") + @"consecutivo, identificador, idSucursal,
                            origen, idSucursalOrigen, idOrigen, consecutivoOrigen, fechaOrigen, montoVale, concepto, autoriza, estatus, comentarioEstatus,
                            idSucursalEstatus, usuarioCreacion, fechaCreacion, fechaModificacion) values (" + (vale.idVale > 0 ? "@idVale, " : "") + @"@consecutivo,
                            @identificador, @idSucursal, @origen, @idSucursalOrigen, @idOrigen, @consecutivoOrigen, @fechaOrigen, @montoVale, @concepto,
                            @autoriza, @estatus, @comentarioEstatus, @idSucursalEstatus, @usuarioCreacion, @fechaCreacion, @fechaModificacion)
                            returning idVale", datos, transaccion);
                    // A null list leaves the stored products untouched. An empty list deletes them
                    // all, since the old lines are removed before the current ones are inserted.
                    if (vale.productosVale != null)
                    {
                        conexion.Execute("delete from productoVale where idVale = @idVale", new { vale.idVale }, transaccion);
                        foreach (ProductoVale producto in vale.productosVale)
                        {
                            conexion.Execute(@"insert into productoVale (idVale, idProducto, codigoInterno, descripcion, cantidad, cantidadVenta, precio,
                                importe, productoReferencia) values (@idVale, @idProducto, @codigoInterno, @descripcion, @cantidad, @cantidadVenta,
                                @precio, @importe, @productoReferencia)",
                                new { vale.idVale, producto.idProducto, producto.codigoInterno, producto.descripcion, producto.cantidad,
                                    producto.cantidadVenta, producto.precio, producto.importe,
                                    producto.productoReferencia }, transaccion);
                        }
                    }
                    // The movement is registered on the same connection and transaction, so it
                    // commits or rolls back with the vale.
                    MovimientoSucursalModelo.registrar(conexion, vale.movimientoSucursal, vale.idVale, transaccion);
                    transaccion.Commit();
                    return vale.idVale;
                }
            }
        }

        public Vale valePorId(long idVale)
        {
            using (var conexion = Conexion.abrir())
            {
                return completar(conexion, conexion.QueryFirstOrDefault<Vale>("select * from vale where idVale = @idVale", new { idVale }));
            }
        }

        /// <summary>Whether a vale not cancelled was issued from that origin document.</summary>
        public bool validarValeExistente(long idOrigen)
        {
            using (var conexion = Conexion.abrir())
            {
                // Any origin kind counts here; only cancelled vales are ignored.
                return conexion.ExecuteScalar<bool>("select exists (select 1 from vale where idOrigen = @idOrigen and estatus <> @cancelado)",
                    new { idOrigen, cancelado = (int)EstatusMovimientoFinanciero.CANCELADO });
            }
        }

        /// <summary>The vale not cancelled issued from that origin document of that kind; null if none.</summary>
        public Vale validarValeExistente(long idOrigen, OrigenMovimientoFinanciero origen)
        {
            using (var conexion = Conexion.abrir())
            {
                // When several such vales exist, the newest by idVale is returned.
                return completar(conexion, conexion.QueryFirstOrDefault<Vale>(@"select * from vale where idOrigen = @idOrigen and origen = @origen
                    and estatus <> @cancelado order by idVale desc limit 1",
                    new { idOrigen, origen = (int)origen, cancelado = (int)EstatusMovimientoFinanciero.CANCELADO }));
            }
        }

        private static Vale completar(System.Data.IDbConnection conexion, Vale vale)
        {
            if (vale == null) return null;
            // The plain select cannot fill the Sucursal objects, so both branch ids are read again
            // by idVale and each is resolved through Relaciones.sucursal.
            var ids = conexion.QueryFirst<(long? idSucursal, long? idSucursalEstatus)>("select idSucursal, idSucursalEstatus from vale where idVale = @idVale", new { vale.idVale });
            vale.sucursal = Relaciones.sucursal(conexion, ids.idSucursal);
            vale.sucursalEstatus = Relaciones.sucursal(conexion, ids.idSucursalEstatus);
            // Products come back in the order they were inserted.
            vale.productosVale = conexion.Query<ProductoVale>("select * from productoVale where idVale = @idVale order by idProductoVale", new { vale.idVale }).ToList();
            return vale;
        }
    }
}
