/*
 * Reads and writes requisitions between branches and areas with Dapper over PostgreSQL. The two
 * lookups share consultar. It maps one joined row onto the requisition and its branches and areas,
 * then loads the product lines in renglon order. buscarOrigen instead fills a requisition from a
 * sales note. guardar has two paths: it inserts a requisition with its products in one
 * transaction, numbering it per branch, or it changes only the status of an existing one. The
 * remaining methods each update a few columns with a single statement.
 */
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class RequisicionModelo
    {
        /// <summary>
        /// Each aliased id column starts a new object in Dapper's multi-mapping. The first
        /// idSucursal holds only the requisition's own branch id. The next two carry the origin and
        /// destination branches with their descriptions, and the two idArea columns carry the
        /// origin and destination areas. Reordering these columns or aliases shifts every object
        /// built in consultar.
        /// </summary>
        private const string selectRequisicion = @"select r.*, r.idSucursal, r.idSucursalOrigen as idSucursal, so.descripcion,
            r.idSucursalDestino as idSucursal, sd.descripcion, r.idAreaOrigen as idArea, ao.descripcion, r.idAreaDestino as idArea, ad.descripcion
            from requisicion r left join sucursal so on so.idSucursal = r.idSucursalOrigen left join sucursal sd on sd.idSucursal = r.idSucursalDestino
            left join area ao on ao.idArea = r.idAreaOrigen left join area ad on ad.idArea = r.idAreaDestino";

        /// <summary>
        /// Appends the condition text as is to the shared select, so it must begin with a space.
        /// Returns the first requisition or null.
        /// </summary>
        private static Requisicion consultar(string condicion, object valores)
        {
            using (var conexion = Conexion.abrir())
            {
                // The six types follow the five split points in order, so o[0] is the requisition
                // and o[1] to o[5] are the objects cut at each alias.
                var requisicion = conexion.Query<Requisicion>(selectRequisicion + condicion,
                    new[] { typeof(Requisicion), typeof(Sucursal), typeof(Sucursal), typeof(Sucursal), typeof(Area), typeof(Area) },
                    o =>
                    {
                        var r = (Requisicion)o[0];
                        r.sucursal = (Sucursal)o[1];
                        r.sucursalOrigen = (Sucursal)o[2];
                        r.sucursalDestino = (Sucursal)o[3];
                        r.areaOrigen = (Area)o[4];
                        r.areaDestino = (Area)o[5];
                        return r;
                    }, valores, splitOn: "idSucursal,idSucursal,idSucursal,idArea,idArea").FirstOrDefault();
                // Lines are read only for a found requisition, on the same connection. A
                // requisition without lines gets an empty list, not null.
                if (requisicion != null)
                    requisicion.productosRequisicion = conexion.Query<ProductoRequisicion>("select * from productoRequisicion where idRequisicion = @idRequisicion order by renglon",
                        new { requisicion.idRequisicion }).ToList();
                return requisicion;
            }
        }

        /// <summary>The requisition of the branch with that folio, with its products.</summary>
        public Requisicion buscarRequisicion(Requisicion requisicion)
        {
            // requisicion.sucursal must be set, or this throws before querying. Folios repeat
            // across branches, so both folio and branch are matched.
            return consultar(" where r.consecutivo = @consecutivo and r.idSucursal = @idSucursal", new { requisicion.consecutivo, requisicion.sucursal.idSucursal });
        }

        /// <summary>The requisition made from that origin (a cancelled one only when there is no other).</summary>
        public Requisicion buscarPorIdOrigen(long idOrigen)
        {
            // PostgreSQL sorts false before true, so rows that are not cancelled come first, then
            // the highest id. For example, id 5 cancelled and id 3 generated give 3; id 5 alone
            // gives 5.
            return consultar(" where r.idOrigen = @idOrigen order by r.estatus = @cancelada, r.idRequisicion desc limit 1",
                new { idOrigen, cancelada = (int)EstatusRequisicion.CANCELADA });
        }

        /// <summary>
        /// The sales note of the origin branch with the origin folio, as a new requisition: its id, date and
        /// products (the quantity sold is the origin quantity); null when there is none.
        /// </summary>
        public Requisicion buscarOrigen(Requisicion requisicion)
        {
            using (var conexion = Conexion.abrir())
            {
                // sucursalOrigen must be set on the argument. The note is found by folio within
                // that branch, and when several match, the first returned is used.
                var origen = conexion.Query<(long idRemision, System.DateTime fechaCreacion)>(@"select idRemision, fechaCreacion from remision
                    where consecutivo = @consecutivoOrigen and idSucursal = @idSucursal", new { requisicion.consecutivoOrigen, requisicion.sucursalOrigen.idSucursal }).ToList();
                if (origen.Count == 0)
                    return null;
                (requisicion.idOrigen, requisicion.fechaOrigen) = origen[0];
                // Each line keeps the note's product data, takes the quantity sold as
                // cantidadOrigen and starts at 0 requested. Lines are numbered from 1 by
                // idProductoRemision; ids 40, 41 and 45 get renglon 1, 2 and 3.
                requisicion.productosRequisicion = conexion.Query<ProductoRequisicion>(@"select idProducto, codigoInterno, descripcion, precio,
                    cantidad as cantidadOrigen, 0 as cantidadRequisicion, (row_number() over (order by idProductoRemision))::int as renglon
                    from productoRemision where idRemision = @idOrigen order by idProductoRemision", new { requisicion.idOrigen }).ToList();
                return requisicion;
            }
        }

        /// <summary>
        /// Stores a new requisition with its products (its folio is the branch's next one), or the status of an
        /// existing one; returns the folio.
        /// </summary>
        public int guardar(Requisicion requisicion)
        {
            using (var conexion = Conexion.abrir())
            {
                // BeginTransaction needs an open connection, so it is opened here rather than left
                // to Dapper's per-call opening.
                conexion.Open();
                // If any statement throws, the transaction is disposed without Commit and rolled
                // back, so the header and its lines are stored together or not at all.
                using (var transaccion = conexion.BeginTransaction())
                {
                    // An existing requisition (id above 0) changes only its status, comments and
                    // modification data. Its lines and folio stay, and the folio returned is the
                    // one passed in.
                    if (requisicion.idRequisicion > 0)
                        conexion.Execute(@"update requisicion set estatus = @estatus, comentariosEstatus = @comentariosEstatus, usuarioModificacion = @usuarioModificacion,
                            fechaModificacion = now() where idRequisicion = @idRequisicion",
                            new { estatus = (int)requisicion.estatus, requisicion.comentariosEstatus, requisicion.usuarioModificacion, requisicion.idRequisicion }, transaccion);
                    else
                    {
                        // The folio is computed inside the insert as the branch's highest plus
                        // one: a branch whose last folio is 7 gets 8, and one with none gets 1.
                        // The modification user and date start equal to the creation ones, and
                        // missing branches or areas go as null ids.
                        var nueva = conexion.QueryFirst<(int idRequisicion, int consecutivo)>(@"insert into requisicion (consecutivo, idSucursal, estatus, comentariosEstatus,
                            idOrigen, origen, consecutivoOrigen, fechaOrigen, idSucursalOrigen, idSucursalDestino, idAreaOrigen, idAreaDestino, solicita,
                            fechaRequerida, comentarios, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion)
                            values ((select coalesce(max(consecutivo), 0) + 1 from requisicion where idSucursal = @idSucursal), @idSucursal, @estatus,
                            @comentariosEstatus, @idOrigen, @origen, @consecutivoOrigen, @fechaOrigen, @idSucursalOrigen, @idSucursalDestino, @idAreaOrigen,
                            @idAreaDestino, @solicita, @fechaRequerida, @comentarios, @usuarioCreacion, @fechaCreacion, @usuarioCreacion, @fechaCreacion)
                            returning idRequisicion, consecutivo",
                            new { requisicion.sucursal.idSucursal, estatus = (int)requisicion.estatus, requisicion.comentariosEstatus, requisicion.idOrigen,
                                origen = (int)requisicion.origen, requisicion.consecutivoOrigen, requisicion.fechaOrigen, idSucursalOrigen = requisicion.sucursalOrigen?.idSucursal,
                                idSucursalDestino = requisicion.sucursalDestino?.idSucursal, idAreaOrigen = requisicion.areaOrigen?.idArea,
                                idAreaDestino = requisicion.areaDestino?.idArea, requisicion.solicita, requisicion.fechaRequerida, requisicion.comentarios,
                                requisicion.usuarioCreacion, requisicion.fechaCreacion }, transaccion);
                        // The generated id and folio are copied back for the line inserts and the
                        // caller.
                        requisicion.idRequisicion = nueva.idRequisicion;
                        requisicion.consecutivo = nueva.consecutivo;
                        // A null product list counts as empty, storing a requisition without
                        // lines.
                        foreach (var producto in requisicion.productosRequisicion ?? new System.Collections.Generic.List<ProductoRequisicion>())
                            conexion.Execute(@"insert into productoRequisicion (idRequisicion, idProducto, codigoInterno, descripcion, precio, cantidadOrigen,
                                cantidadRequisicion, renglon) values (@idRequisicion, @idProducto, @codigoInterno, @descripcion, @precio, @cantidadOrigen,
                                @cantidadRequisicion, @renglon)", new { requisicion.idRequisicion, producto.idProducto, producto.codigoInterno, producto.descripcion,
                                producto.precio, producto.cantidadOrigen, producto.cantidadRequisicion, producto.renglon }, transaccion);
                    }
                    transaccion.Commit();
                    return requisicion.consecutivo;
                }
            }
        }

        /// <summary>
        /// Stores only the print count held on the object and leaves the modification data as it
        /// is.
        /// </summary>
        public void actualizarNumeroImpresion(Requisicion requisicion)
        {
            using (var conexion = Conexion.abrir())
                conexion.Execute("update requisicion set numeroImpresion = @numeroImpresion where idRequisicion = @idRequisicion",
                    new { requisicion.numeroImpresion, requisicion.idRequisicion });
        }

        /// <summary>Stores the driver who carries the requisition; returns the rows changed.</summary>
        public int asignarChofer(Requisicion requisicion)
        {
            // requisicion.chofer must be set. Returns 0 when no requisition has that id.
            using (var conexion = Conexion.abrir())
                return conexion.Execute("update requisicion set idChofer = @idEmpleado, fechaModificacion = now() where idRequisicion = @idRequisicion",
                    new { requisicion.chofer.idEmpleado, requisicion.idRequisicion });
        }

        /// <summary>Cancels the requisition with its status comments; returns the rows changed.</summary>
        public int cancelarRequisicion(Requisicion requisicion)
        {
            // The status becomes CANCELADA whatever the object holds and from any current status.
            using (var conexion = Conexion.abrir())
                return conexion.Execute(@"update requisicion set estatus = @cancelada, comentariosEstatus = @comentariosEstatus, usuarioModificacion = @usuarioModificacion,
                    fechaModificacion = now() where idRequisicion = @idRequisicion",
                    new { cancelada = (int)EstatusRequisicion.CANCELADA, requisicion.comentariosEstatus, requisicion.usuarioModificacion, requisicion.idRequisicion });
        }

        /// <summary>Returns a supplied or rejected requisition to GENERADA; returns the rows changed.</summary>
        public int regresarEstatus(Requisicion requisicion)
        {
            // The status filter makes this return 0, changing nothing, for a requisition in any
            // other status such as GENERADA or CANCELADA.
            using (var conexion = Conexion.abrir())
                return conexion.Execute(@"update requisicion set estatus = @generada, usuarioModificacion = @usuarioModificacion, fechaModificacion = now()
                    where idRequisicion = @idRequisicion and estatus in (@surtida, @rechazada)",
                    new { generada = (int)EstatusRequisicion.GENERADA, surtida = (int)EstatusRequisicion.SURTIDA, rechazada = (int)EstatusRequisicion.RECHAZADA,
                        requisicion.usuarioModificacion, requisicion.idRequisicion });
        }
    }
}
