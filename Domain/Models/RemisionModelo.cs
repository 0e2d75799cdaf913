/*
 * Stores remisiones and quotations and the trips (flujo) that deliver them, using Dapper and
 * PostgreSQL-style SQL (returning, on conflict, generate_series). A quotation is stored with
 * consecutivo 0 and a numeroCotizacion. guardar or generarRemision later gives it the branch's
 * next consecutivo, and only then are its first trip written and its client incidents applied, all
 * in one transaction. Trips live in flujoRemision keyed by tipoElemento, element id and
 * numeroViaje, and the products each trip carries live in productoEnvio under the same key. The
 * static helpers at the end serve both remisiones and traspasos and keep remision.numeroDeViajes
 * in step with the trip count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Facturacion40;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Remisiones (sales notes) and quotations (consecutivo 0, numeroCotizacion above 0), their products,
    /// comments, payment status and their flow: one row per trip with its status and the products it carries.
    /// The flow methods that take a TipoElemento also serve traspasos.
    /// </summary>
    public class RemisionModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>Counts one more print of a remisión (not of a quotation) and marks its trips as printed; frmRemision sends its tipo, the other screens -1.</summary>
        public void actualizarNumeroImpresion(long idRemision, string nombreImpresora, EstatusVentas estatus, int tipoRemision)
        {
            using (var conexion = Conexion.abrir())
            {
                // consecutivo > 0 keeps quotations out. Trips are marked only when a row was
                // really updated, and -1 asks marcarImpreso for every trip still CREADO.
                if (conexion.Execute("update remision set numeroImpresion = numeroImpresion + 1, impreso = true where idRemision = @idRemision and consecutivo > 0",
                    new { idRemision }) > 0)
                {
                    marcarImpreso(conexion, TipoElemento.REMISION, idRemision, nombreImpresora, -1);
                }
            }
        }

        /// <summary>
        /// Finds a remisión by id, else by consecutivo, else by quotation number (these two within the signed-in
        /// branch), with its customer, address, branch, products and the flow of the trip asked for (trip 1 by
        /// default); null if none.
        /// </summary>
        public Remision buscar(RemisionDTO remisionDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // Branch 0 is used when nobody is signed in to a branch, and the SQL reads 0 as
                // any branch.
                var filtro = new { remisionDTO.consecutivo, remisionDTO.numeroCotizacion, idSucursal = UsuarioLoginCache.sucursalActual?.idSucursal ?? 0 };
                // An id wins over a consecutivo, which wins over a quotation number. max picks the
                // newest row when several share the number, and coalesce turns no match into 0.
                // Example: consecutivo 15 in branch 3, held by rows 40 and 88, gives idRemision
                // 88.
                long idRemision = remisionDTO.idRemision > 0 ? remisionDTO.idRemision
                    : remisionDTO.consecutivo > 0 ? conexion.ExecuteScalar<long>(@"select coalesce(max(idRemision), 0) from remision where consecutivo = @consecutivo
                        and (@idSucursal = 0 or idSucursal = @idSucursal)", filtro)
                    : remisionDTO.numeroCotizacion > 0 ? conexion.ExecuteScalar<long>(@"select coalesce(max(idRemision), 0) from remision where numeroCotizacion = @numeroCotizacion
                        and (@idSucursal = 0 or idSucursal = @idSucursal)", filtro)
                    : 0;
                // A trip number of 0 would make flujos return every trip, so it is lifted to 1 and
                // remision.flujo holds a single trip. cargar returns null when no row has the id.
                return cargar(conexion, idRemision, remisionDTO.numeroViaje > 0 ? remisionDTO.numeroViaje : 1);
            }
        }

        /// <summary>The customer's quotations that are still open (not turned into a remisión, not cancelled).</summary>
        public List<Remision> buscarCotizacionesVigentes(long idCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                // Each id gets a full cargar on the same connection, so n open quotations cost n
                // sets of queries. The newest come first, and both cancelled statuses are left
                // out.
                return conexion.Query<long>(@"select idRemision from remision where idCliente = @idCliente and consecutivo = 0 and numeroCotizacion > 0
                    and estatus not in (@cancelado, @cancelada) order by idRemision desc",
                    new { idCliente, cancelado = (int)EstatusVentas.CANCELADO, cancelada = (int)EstatusVentas.CANCELADA })
                    .Select(id => cargar(conexion, id, 1)).ToList();
            }
        }

        /// <summary>Stores the cancellation (status, who, when, why) of the remisión and cancels its trips; returns its id, 0 if not found.</summary>
        public long cancelar(Remision remision, RemisionDTO remisionDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // The status comes from the DTO, and the cancellation details come from the
                // entity. When no row matches, the returning clause yields no value and
                // ExecuteScalar gives 0.
                long id = conexion.ExecuteScalar<long>(@"update remision set estatus = @estatus, fechaCancelacion = @fechaCancelacion,
                    usuarioCancelacion = @usuarioCancelacion, motivoCancelacion = @motivoCancelacion, tipoCancelacion = @tipoCancelacion
                    where idRemision = @idRemision returning idRemision",
                    new { remisionDTO.idRemision, estatus = (int)remisionDTO.estatus, remision.fechaCancelacion, remision.usuarioCancelacion,
                        remision.motivoCancelacion, remision.tipoCancelacion });
                // Every trip of the remisión moves to CANCELADO with a fresh status date. This
                // runs with the id the update returned.
                conexion.Execute("update flujoRemision set estatus = @cancelado, fechaEstatus = now() where tipoElemento = @tipo and idRemision = @id",
                    new { id, tipo = (int)TipoElemento.REMISION, cancelado = (int)FlujoPedido.CANCELADO });
                return id;
            }
        }

        /// <summary>The remisión's products as invoice concepts, net of tax.</summary>
        public IEnumerable<ComprobanteConcepto40> conceptosFacturarRemision(long idRemision)
        {
            using (var conexion = Conexion.abrir())
            {
                // The lambda captures this counter and raises it as ToList enumerates, so concepts
                // are numbered 1, 2, 3 in idProductoRemision order. ToList also builds the list
                // before the connection is disposed.
                int consecutivo = 0;
                // The unit value is subtotal over quantity, rounded to six decimals, and 0 when
                // the quantity is 0, which avoids dividing by zero. Example: subtotal 100 for 3
                // units gives 33.333333.
                return conexion.Query<ProductoRemision>("select * from productoRemision where idRemision = @idRemision order by idProductoRemision", new { idRemision })
                    .Select(p => new ComprobanteConcepto40
                    {
                        consecutivo = ++consecutivo, idRemision = idRemision, idProducto = p.idProducto, NoIdentificacion = p.codigoInterno,
                        Descripcion = p.descripcion, Cantidad = (decimal)p.cantidad, Importe = (decimal)p.subtotal,
                        ValorUnitario = p.cantidad == 0 ? 0 : Math.Round((decimal)p.subtotal / (decimal)p.cantidad, 6),
                        Descuento = (decimal)p.descuento, montoImpuesto = (decimal)p.iva
                    }).ToList();
            }
        }

        /// <summary>
        /// Returns the rows deleted, 0 when the id is unknown.
        /// </summary>
        public int eliminarComentarios(int idComentarioRemision)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Execute("delete from comentarioRemision where idComentarioRemision = @idComentarioRemision", new { idComentarioRemision });
            }
        }

        /// <summary>Deletes a trip and the products it carried.</summary>
        public int eliminarFlujoEnvio(long idElemento, int numeroViaje, TipoElemento tipoElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                var datos = new { idElemento, numeroViaje, tipo = (int)tipoElemento };
                // The trip's products are deleted before the trip row. The count returned covers
                // only the trip rows.
                conexion.Execute("delete from productoEnvio where tipoElemento = @tipo and idElemento = @idElemento and numeroViaje = @numeroViaje", datos);
                int filas = conexion.Execute("delete from flujoRemision where tipoElemento = @tipo and idRemision = @idElemento and numeroViaje = @numeroViaje", datos);
                // numeroDeViajes is recounted afterwards. Later trips keep their numbers, so
                // deleting trip 2 of 3 leaves trips 1 and 3.
                actualizarNumeroDeViajes(conexion, tipoElemento, idElemento);
                return filas;
            }
        }

        /// <summary>Leaves only the first trip, with no products assigned to any trip.</summary>
        public int eliminarTodoFlujoEnvio(long idElemento, TipoElemento tipoElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                var datos = new { idElemento, tipo = (int)tipoElemento };
                conexion.Execute("delete from productoEnvio where tipoElemento = @tipo and idElemento = @idElemento", datos);
                // Trip 1 is kept, so the element still has a flow row.
                conexion.Execute("delete from flujoRemision where tipoElemento = @tipo and idRemision = @idElemento and numeroViaje > 1", datos);
                // Only trip 1 remains at this point. Its amount split is cleared and it is set
                // COMPLETA and NORMAL. The count returned is this update's.
                int filas = conexion.Execute(@"update flujoRemision set viajeCompleto = 'COMPLETA', tipoViaje = 'NORMAL', montoOriginal = 0, abonoOriginal = 0,
                    faltanteOriginal = 0 where tipoElemento = @tipo and idRemision = @idElemento", datos);
                actualizarNumeroDeViajes(conexion, tipoElemento, idElemento);
                return filas;
            }
        }

        /// <summary>Turns a quotation into a pending remisión with the branch's next consecutivo, which it returns (0 if not found).</summary>
        public int generarRemision(Remision remision)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // Taken inside the transaction before the update, so the same number is
                    // written and returned. It is the branch's highest consecutivo plus one.
                    int consecutivo = siguienteConsecutivo(conexion, remision.sucursal.idSucursal, transaccion);
                    // consecutivo = 0 in the where clause means only a row that is still a
                    // quotation changes. A second call on the same quotation finds no row and
                    // returns 0.
                    int filas = conexion.Execute(@"update remision set consecutivo = @consecutivo, estatus = @estatus, fechaCreacion = @fechaCreacion,
                        comentarios = @comentarios where idRemision = @idRemision and consecutivo = 0",
                        new { consecutivo, estatus = (int)EstatusVentas.Pendiente, remision.fechaCreacion, remision.comentarios, remision.idRemision }, transaccion);
                    // The trip and the incidents are written only when the quotation really became
                    // a remisión.
                    if (filas > 0) guardarFlujo(conexion, remision, transaccion);
                    if (filas > 0) aplicarIncidencias(conexion, remision.idRemision, transaccion);
                    // Commit also runs when nothing changed, which leaves the database as it was.
                    // The entity is updated only when a row changed.
                    transaccion.Commit();
                    if (filas == 0) return 0;
                    remision.consecutivo = consecutivo;
                    remision.estatus = EstatusVentas.Pendiente;
                    return consecutivo;
                }
            }
        }

        /// <summary>
        /// Stores a new remisión (accion Guardar: the branch's next consecutivo) or quotation (accion Cotizar: the next
        /// quotation number), or the changes of an existing one, with its products.
        /// </summary>
        public RemisionDTO guardar(Remision remision)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    long idSucursal = remision.sucursal.idSucursal;
                    // Only a new row gets a quotation number: the branch's highest plus one.
                    // Example: a branch whose quotations reach 41 gives 42.
                    if (remision.idRemision <= 0 && remision.accion == AccionesRemision.Cotizar)
                    {
                        remision.numeroCotizacion = conexion.ExecuteScalar<int>("select coalesce(max(numeroCotizacion), 0) + 1 from remision where idSucursal = @idSucursal",
                            new { idSucursal }, transaccion);
                    }
                    // A remisión gets its consecutivo once, whether it is new or is a quotation
                    // saved with accion Guardar. A consecutivo it already has is kept.
                    if (remision.consecutivo == 0 && remision.accion == AccionesRemision.Guardar)
                    {
                        remision.consecutivo = siguienteConsecutivo(conexion, idSucursal, transaccion);
                    }
                    // Missing customer, address or type objects are stored as null ids. A default
                    // fechaCreacion becomes the current time.
                    var datos = new
                    {
                        remision.idRemision, remision.consecutivo, remision.numeroCotizacion, idSucursal, idCliente = remision.cliente?.idCliente,
                        idDomicilio = remision.domicilio?.idDomicilio, idTipo = remision.tipo?.idTipo, estatus = (int)remision.estatus, canal = (int)remision.canal,
                        remision.atiende, remision.recibe, remision.entrega, remision.esFrente, remision.fechaEntrega, remision.fleteDomingo, remision.envioExpress,
                        remision.mejoravit, remision.envioCredito, remision.montosCeros, remision.esTransferencia, remision.equipoDeSeguridad, remision.descuento,
                        remision.iva, remision.monto, remision.parametro, remision.envio, remision.envioDomingo, remision.total, remision.comentarios,
                        remision.pagado, remision.usuarioPago, remision.impreso, remision.numeroImpresion, remision.usuarioCreacion,
                        fechaCreacion = remision.fechaCreacion == default(DateTime) ? DateTime.Now : remision.fechaCreacion
                    };
                    // The update leaves numeroCotizacion, idSucursal, idCliente, esFrente, the
                    // payment and print fields and the creation fields as stored. Only the insert
                    // writes them.
                    remision.idRemision = remision.idRemision > 0
                        ? conexion.ExecuteScalar<long>(@"update remision set consecutivo = @consecutivo, idDomicilio = @idDomicilio, idTipo = @idTipo,
                            estatus = @estatus, canal = @canal, atiende = @atiende, recibe = @recibe, entrega = @entrega, fechaEntrega = @fechaEntrega,
                            fleteDomingo = @fleteDomingo, envioExpress = @envioExpress, mejoravit = @mejoravit, envioCredito = @envioCredito,
                            montosCeros = @montosCeros, esTransferencia = @esTransferencia, equipoDeSeguridad = @equipoDeSeguridad, descuento = @descuento,
                            iva = @iva, monto = @monto, parametro = @parametro, envio = @envio, envioDomingo = @envioDomingo, total = @total,
                            comentarios = @comentarios where idRemision = @idRemision returning idRemision", datos, transaccion)
                        : conexion.ExecuteScalar<long>(@"insert into remision (consecutivo, numeroCotizacion, idSucursal, idCliente, idDomicilio, idTipo,
                            estatus, canal, atiende, recibe, entrega, esFrente, fechaEntrega, fleteDomingo, envioExpress, mejoravit, envioCredito, montosCeros,
                            esTransferencia, equipoDeSeguridad, descuento, iva, monto, parametro, envio, envioDomingo, total, comentarios, pagado, usuarioPago,
                            impreso, numeroImpresion, usuarioCreacion, fechaCreacion) values (@consecutivo, @numeroCotizacion, @idSucursal, @idCliente,
                            @idDomicilio, @idTipo, @estatus, @canal, @atiende, @recibe, @entrega, @esFrente, @fechaEntrega, @fleteDomingo, @envioExpress,
                            @mejoravit, @envioCredito, @montosCeros, @esTransferencia, @equipoDeSeguridad, @descuento, @iva, @monto, @parametro, @envio,
                            @envioDomingo, @total, @comentarios, @pagado, @usuarioPago, @impreso, @numeroImpresion, @usuarioCreacion, @fechaCreacion)
                            returning idRemision", datos, transaccion);
                    // Products are replaced wholesale. All rows are deleted and the list is
                    // reinserted, so every save gives each product a new idProductoRemision,
                    // written back into the object.
                    conexion.Execute("delete from productoRemision where idRemision = @idRemision", new { remision.idRemision }, transaccion);
                    // A null list stores no products and leaves the remisión empty.
                    foreach (ProductoRemision producto in remision.productosRemision ?? new List<ProductoRemision>())
                    {
                        // greatest stores 1 when agrupadorPagina is 0 or negative, so every
                        // product sits in page group 1 or above.
                        producto.idProductoRemision = conexion.ExecuteScalar<int>(@"insert into productoRemision (idRemision, idProducto, codigoInterno,
                            descripcion, descripcionAlternativa, cantidad, precio, iva, importe, subtotal, descuento, total, idSucursal, productoReferencia,
                            cantidadVenta, atipica, consecutivoPromocion, idIncidenciaCliente, precioCompra, idProductoPromocion, peso, agrupadorPagina)
                            values (@idRemision, @idProducto, @codigoInterno, @descripcion, @descripcionAlternativa, @cantidad, @precio, @iva, @importe,
                            @subtotal, @descuento, @total, @idSucursal, @productoReferencia, @cantidadVenta, @atipica, @consecutivoPromocion,
                            @idIncidenciaCliente, @precioCompra, @idProductoPromocion, @peso, greatest(@agrupadorPagina, 1)) returning idProductoRemision",
                            new { remision.idRemision, producto.idProducto, producto.codigoInterno, producto.descripcion, producto.descripcionAlternativa,
                                producto.cantidad, producto.precio, producto.iva, producto.importe, producto.subtotal, producto.descuento,
                                producto.total, producto.idSucursal, producto.productoReferencia,
                                producto.cantidadVenta, producto.atipica,
                                producto.consecutivoPromocion,
                                producto.idIncidenciaCliente, producto.precioCompra, producto.idProductoPromocion,
                                producto.peso, producto.agrupadorPagina }, transaccion);
                    }
                    // Only numbered remisiones get a trip and apply incidents. A quotation saved
                    // here gets neither.
                    if (remision.consecutivo > 0) guardarFlujo(conexion, remision, transaccion);
                    if (remision.consecutivo > 0) aplicarIncidencias(conexion, remision.idRemision, transaccion);
                    // Everything from the numbering to the incidents commits together. An
                    // exception before this point disposes the transaction without commit, which
                    // rolls it back.
                    transaccion.Commit();
                    // numeroViaje is 1 when the entity carries no flow.
                    return new RemisionDTO
                    {
                        idRemision = remision.idRemision, consecutivo = remision.consecutivo, numeroCotizacion = remision.numeroCotizacion,
                        numeroViaje = remision.flujo?.numeroViaje ?? 1, tipoRemision = remision.tipo, estatus = remision.estatus, accion = remision.accion
                    };
                }
            }
        }

        /// <summary>Stores the trip the remisión carries (the screen gives a new one trip 1, CREADO) once it is a numbered remisión.</summary>
        private static void guardarFlujo(IDbConnection conexion, Remision remision, IDbTransaction transaccion)
        {
            // Without a flow nothing is written, and the remisión gets no trip here.
            if (remision.flujo == null) return;
            // A trip number below 1 is stored as 1. If the insert conflicts with an existing row,
            // that row keeps its status.
            conexion.Execute(@"insert into flujoRemision (tipoElemento, idRemision, numeroViaje, estatus) values (@tipo, @idRemision, @numeroViaje, @estatus)
                on conflict do nothing", new { tipo = (int)TipoElemento.REMISION, remision.idRemision, numeroViaje = Math.Max(remision.flujo.numeroViaje, 1),
                estatus = (int)remision.flujo.estatus }, transaccion);
        }

        /// <summary>The client's incidents that the numbered remisión's rows carry are applied (estatus 1): they no longer block nor are offered.</summary>
        private static void aplicarIncidencias(IDbConnection conexion, long idRemision, IDbTransaction transaccion)
        {
            // Products with no incident give null in the subquery, which matches nothing. Only
            // incidents actually carried by the remisión's rows change.
            conexion.Execute(@"update incidenciacliente set estatus = 1 where idincidenciacliente in
                (select idIncidenciaCliente from productoRemision where idRemision = @idRemision)", new { idRemision }, transaccion);
        }

        /// <summary>
        /// Changes the Sunday delivery flag and the delivery date; the freight amount moves to the column of the flag
        /// (envioDomingo on Sundays, envio otherwise). Returns the rows changed.
        /// </summary>
        public int cambiarDatos(long idRemision, bool fleteDomingo, DateTime entrega)
        {
            using (var conexion = Conexion.abrir())
            {
                // The right-hand sides read the row's old values, so the whole freight moves
                // intact. Example: envio 150 and envioDomingo 0 with the flag on give envio 0 and
                // envioDomingo 150, and clearing the flag moves it back. entrega and fechaEntrega
                // both take the date.
                return conexion.Execute(@"update remision set fleteDomingo = @fleteDomingo,
                    envio = case when @fleteDomingo then 0 else envio + envioDomingo end,
                    envioDomingo = case when @fleteDomingo then envio + envioDomingo else 0 end,
                    entrega = @entrega, fechaEntrega = @entrega where idRemision = @idRemision", new { idRemision, fleteDomingo, entrega });
            }
        }

        /// <summary>Stores a comment (a new one, or the text of an existing one); returns its id.</summary>
        public int guardarComentarios(ComentarioRemision comentario)
        {
            using (var conexion = Conexion.abrir())
            {
                // Editing changes only the text; the remisión, elemento, flags and creation data
                // stay as first stored. An edit whose id matches no row returns 0. A new comment
                // with a default date gets the current time.
                return comentario.idComentarioRemision > 0
                    ? conexion.ExecuteScalar<int>("update comentarioRemision set comentarios = @comentarios where idComentarioRemision = @idComentarioRemision returning idComentarioRemision",
                        new { comentario.comentarios, comentario.idComentarioRemision })
                    : conexion.ExecuteScalar<int>(@"insert into comentarioRemision (idRemision, elemento, comentarios, esCodigoQR, tieneEnvio, usuarioCreacion,
                        fechaCreacion) values (@idRemision, @elemento, @comentarios, @esCodigoQR, @tieneEnvio, @usuarioCreacion, @fechaCreacion)
                        returning idComentarioRemision",
                        new { comentario.idRemision, elemento = (int)comentario.elemento, comentario.comentarios, comentario.esCodigoQR, comentario.tieneEnvio,
                            comentario.usuarioCreacion, fechaCreacion = comentario.fechaCreacion == default(DateTime) ? DateTime.Now : comentario.fechaCreacion });
            }
        }

        /// <summary>
        /// Stores the products that one trip carries and its share of the amount; the trip is then complete.
        /// Returns the products stored.
        /// </summary>
        public int guardarProductosEnvioRemision(long idElemento, int numeroViaje, List<ProductoEnvio> productos, TipoElemento tipoElemento,
            double montoDivision, double montoDividirConEnvio, double montoDividirPrincipal)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    var datos = new { idElemento, numeroViaje, tipo = (int)tipoElemento, montoDivision, montoDividirConEnvio, montoDividirPrincipal };
                    // The trip's earlier products are removed first, so resending the same list
                    // does not duplicate them.
                    conexion.Execute("delete from productoEnvio where tipoElemento = @tipo and idElemento = @idElemento and numeroViaje = @numeroViaje", datos, transaccion);
                    int guardados = 0;
                    // productos is iterated directly, so it must not be null. An empty list clears
                    // the trip and still marks it COMPLETA.
                    foreach (ProductoEnvio producto in productos)
                    {
                        guardados += conexion.Execute(@"insert into productoEnvio (tipoElemento, idElemento, numeroViaje, idProductoRemision, idProducto,
                            codigoInterno, descripcion, cantidad, cantidadEnviar, cantidadVenta, precio, precioCompra, iva, importe, subtotal, descuento, total,
                            peso, productoReferencia) values (@tipo, @idElemento, @numeroViaje, @idProductoRemision, @idProducto, @codigoInterno, @descripcion,
                            @cantidad, @cantidadEnviar, @cantidadVenta, @precio, @precioCompra, @iva, @importe, @subtotal, @descuento, @total, @peso,
                            @productoReferencia)",
                            new { tipo = (int)tipoElemento, idElemento, numeroViaje, producto.idProductoRemision, producto.idProducto,
                                producto.codigoInterno, producto.descripcion, producto.cantidad,
                                producto.cantidadEnviar, producto.cantidadVenta, producto.precio, producto.precioCompra, producto.iva, producto.importe,
                                producto.subtotal, producto.descuento, producto.total, producto.peso, producto.productoReferencia }, transaccion);
                    }
                    // The three amounts go to montoOriginal, abonoOriginal and faltanteOriginal in
                    // that order. This happens in the same transaction as the products, so either
                    // all of it is stored or none of it.
                    conexion.Execute(@"update flujoRemision set viajeCompleto = 'COMPLETA', montoOriginal = @montoDivision, abonoOriginal = @montoDividirConEnvio,
                        faltanteOriginal = @montoDividirPrincipal where tipoElemento = @tipo and idRemision = @idElemento and numeroViaje = @numeroViaje", datos, transaccion);
                    transaccion.Commit();
                    return guardados;
                }
            }
        }

        public IEnumerable<ComentarioRemision> listaComentarios(long idRemision, Elemento elemento)
        {
            using (var conexion = Conexion.abrir())
            {
                // The left join keeps a comment whose remisión row is missing, with no
                // consecutivo.
                return conexion.Query<ComentarioRemision>(@"select c.*, r.consecutivo from comentarioRemision c left join remision r on r.idRemision = c.idRemision
                    where c.idRemision = @idRemision and c.elemento = @elemento order by c.idComentarioRemision", new { idRemision, elemento = (int)elemento }).ToList();
            }
        }

        /// <summary>Marks the trip as still to configure, dropping the products it had.</summary>
        public int marcarIncompletoFlujoEnvio(long idElemento, int numeroViaje, TipoElemento tipoElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                var datos = new { idElemento, numeroViaje, tipo = (int)tipoElemento };
                conexion.Execute("delete from productoEnvio where tipoElemento = @tipo and idElemento = @idElemento and numeroViaje = @numeroViaje", datos);
                // Unlike eliminarFlujoEnvio, the trip row and the trip count stay. The two
                // statements run without a transaction, so the delete stands even when no trip
                // matches the update.
                return conexion.Execute(@"update flujoRemision set viajeCompleto = 'INCOMPLETA' where tipoElemento = @tipo and idRemision = @idElemento
                    and numeroViaje = @numeroViaje", datos);
            }
        }

        /// <summary>How many trips the remisión has.</summary>
        public int numeroViajesActual(long idRemision)
        {
            using (var conexion = Conexion.abrir())
            {
                return numeroViajes(conexion, TipoElemento.REMISION, idRemision);
            }
        }

        /// <summary>The name of the user whose personal key this is; null if none.</summary>
        public string obtenerBuscarClavePersonal(string clavePersonal)
        {
            // With several users sharing the key, the first row returned gives the name.
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<string>("select username from usuario where clavePersonal = @clavePersonal", new { clavePersonal });
            }
        }

        public EstatusVentas obtenerEstatusRemision(long idRemision, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // A remisión not found in that branch yields 0, cast to the EstatusVentas value 0.
                return (EstatusVentas)conexion.ExecuteScalar<int>("select estatus from remision where idRemision = @idRemision and idSucursal = @idSucursal",
                    new { idRemision, idSucursal });
            }
        }

        /// <summary>One trip of the remisión with the products it carries; null if the trip does not exist.</summary>
        public FlujoRemision obtenerFlujoRemision(long idRemision, int numeroViaje, bool soloFlujo)
        {
            using (var conexion = Conexion.abrir())
            {
                // numeroViaje 0 would match every trip here, giving the first trip together with
                // the products of all trips.
                FlujoRemision flujo = flujos<FlujoRemision>(conexion, TipoElemento.REMISION, idRemision, numeroViaje).FirstOrDefault();
                if (flujo != null)
                {
                    flujo.productosViaje = productosViaje(conexion, TipoElemento.REMISION, idRemision, numeroViaje);
                }
                return flujo;
            }
        }

        /// <summary>Every trip of the remisión, in order.</summary>
        public List<FlujoRemision> obtenerFlujosRemision(long idRemision, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                return flujos<FlujoRemision>(conexion, TipoElemento.REMISION, idRemision, 0);
            }
        }

        /// <summary>Whether the remisión is paid and the name of the branch where it was paid.</summary>
        public InformacionPagoDTO obtenerInformacionPago(long idRemision, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // Returns null when the remisión is not in that branch. The left join leaves
                // sucursalPago null when no payment branch is recorded.
                return conexion.QueryFirstOrDefault<InformacionPagoDTO>(@"select r.pagado, s.descripcion as ""sucursalPago"" from remision r
                    left join sucursal s on s.idSucursal = r.idSucursalPago where r.idRemision = @idRemision and r.idSucursal = @idSucursal",
                    new { idRemision, idSucursal });
            }
        }

        /// <summary>Sets the remisión's status and who paid it, where and when; it counts as paid when the status is PAGADO.</summary>
        public bool pagar(long idRemision, string usuario, long idSucursal, EstatusVentas estatus, Elemento elemento, TipoElemento tipoElemento, bool replica)
        {
            using (var conexion = Conexion.abrir())
            {
                // pagado is derived from the status, so a later call with another status clears
                // it. The user, branch and current time are stored either way. Returns true when a
                // row changed.
                return conexion.Execute(@"update remision set estatus = @estatus, pagado = @pagado, usuarioPago = @usuario, idSucursalPago = @idSucursal,
                    fechaPago = now() where idRemision = @idRemision",
                    new { idRemision, usuario, idSucursal, estatus = (int)estatus, pagado = estatus == EstatusVentas.PAGADO }) > 0;
            }
        }

        public void pagarNoPagarViaje(long idElemento, int numeroViaje, TipoElemento tipoElemento, bool pagado)
        {
            using (var conexion = Conexion.abrir())
            {
                // Sets the flag on one trip only; other trips and the remisión's own pagado are
                // untouched.
                conexion.Execute("update flujoRemision set pagado = @pagado where tipoElemento = @tipo and idRemision = @idElemento and numeroViaje = @numeroViaje",
                    new { idElemento, numeroViaje, tipo = (int)tipoElemento, pagado });
            }
        }

        /// <summary>The products assigned to the remisión's trips: to the trip given, or to all of them when it is 0.</summary>
        public List<ProductoEnvio> productosEnvioTotales(long idRemision, int numeroViaje)
        {
            using (var conexion = Conexion.abrir())
            {
                // numeroViaje 0 returns the products of every trip, ordered by trip.
                return productosViaje(conexion, TipoElemento.REMISION, idRemision, numeroViaje);
            }
        }

        public FlujoRemision registrarFlujo(Remision remision)
        {
            // Registers an ordinary trip, not a shortage one.
            return registrarFlujo(remision, false);
        }

        /// <summary>Registers the remisión's first trip (CREADO) unless it has one; returns that trip.</summary>
        public FlujoRemision registrarFlujo(Remision remision, bool esFaltante)
        {
            using (var conexion = Conexion.abrir())
            {
                // Always inserts trip 1. When the insert conflicts, the existing row keeps its
                // status and esFaltante.
                conexion.Execute(@"insert into flujoRemision (tipoElemento, idRemision, numeroViaje, estatus, esFaltante) values (@tipo, @idRemision, 1, @estatus,
                    @esFaltante) on conflict do nothing",
                    new { tipo = (int)TipoElemento.REMISION, remision.idRemision, estatus = (int)FlujoPedido.CREADO, esFaltante });
                // The stored row is read back, so the caller gets an existing trip 1 as it was
                // rather than the values passed in.
                return flujos<FlujoRemision>(conexion, TipoElemento.REMISION, remision.idRemision, 1).First();
            }
        }

        /// <summary>Moves one trip of the remisión back (or forward) to the given status.</summary>
        public int regresarFlujoRemisiones(long idRemision, FlujoPedido estatus, int numeroViaje)
        {
            using (var conexion = Conexion.abrir())
            {
                // Any status may be set, forward or back. Returns 0 when the trip does not exist.
                return cambiarEstatusFlujo(conexion, TipoElemento.REMISION, idRemision, estatus, numeroViaje);
            }
        }

        /// <summary>Whether the remisión has been printed at least once.</summary>
        public bool remisionImpresa(long idRemision)
        {
            using (var conexion = Conexion.abrir())
            {
                // Reads the print counter, not the impreso flag; actualizarNumeroImpresion raises
                // both together.
                return conexion.ExecuteScalar<bool>("select exists (select 1 from remision where idRemision = @idRemision and numeroImpresion > 0)", new { idRemision });
            }
        }

        /// <summary>Adds trips up to the flow's numeroViaje, each still to configure; returns the flow, or null when none was added.</summary>
        public FlujoRemision replicarFlujo(FlujoRemision flujo)
        {
            using (var conexion = Conexion.abrir())
            {
                // flujo.numeroViaje is the target total, not a trip to add. Example: with 2 trips
                // and numeroViaje 4, trips 3 and 4 are added and the flow is returned.
                return agregarViajes(conexion, TipoElemento.REMISION, flujo.idRemision, flujo.numeroViaje, flujo.esFaltante, flujo.pagado) > 0 ? flujo : null;
            }
        }

        /// <summary>
        /// Assembles a full Remision on the caller's connection. Returns null when the row is
        /// missing.
        /// </summary>
        private static Remision cargar(IDbConnection conexion, long idRemision, int numeroViaje)
        {
            Remision remision = conexion.QueryFirstOrDefault<Remision>("select * from remision where idRemision = @idRemision", new { idRemision });
            if (remision == null) return null;
            // The row maps into Remision, whose related members are objects, so the foreign keys
            // are read again as a tuple to build them.
            var ids = conexion.QueryFirst<(long? idSucursal, long? idCliente, long? idDomicilio, int? idTipo, long? idSucursalPago)>(
                "select idSucursal, idCliente, idDomicilio, idTipo, idSucursalPago from remision where idRemision = @idRemision", new { idRemision });
            remision.sucursal = Relaciones.sucursal(conexion, ids.idSucursal);
            remision.cliente = Relaciones.cliente(conexion, ids.idCliente);
            remision.domicilio = Relaciones.domicilio(conexion, ids.idDomicilio);
            // The payment branch uses the same loader as the selling branch and is null when
            // unpaid.
            remision.sucursalPago = Relaciones.sucursal(conexion, ids.idSucursalPago);
            // The type gets only its idTipo; the rest of the catalogue entry is not loaded.
            remision.tipo = ids.idTipo == null ? null : new CatalogoTipoRemision { idTipo = ids.idTipo.Value };
            remision.productosRemision = conexion.Query<ProductoRemision>("select * from productoRemision where idRemision = @idRemision order by idProductoRemision",
                new { idRemision }).ToList();
            // Only the trip asked for; null when that trip does not exist.
            remision.flujo = flujos<FlujoRemision>(conexion, TipoElemento.REMISION, idRemision, numeroViaje).FirstOrDefault();
            return remision;
        }

        /// <summary>
        /// Numbers are per branch and start at 1: a branch with none gets 1, and one whose highest
        /// is 57 gets 58. The transaction lets the query see rows written earlier in it.
        /// </summary>
        private static int siguienteConsecutivo(IDbConnection conexion, long idSucursal, IDbTransaction transaccion)
        {
            return conexion.ExecuteScalar<int>("select coalesce(max(consecutivo), 0) + 1 from remision where idSucursal = @idSucursal", new { idSucursal }, transaccion);
        }

        /// <summary>The trips of a remisión or traspaso (all when numeroViaje is 0), in order.</summary>
        internal static List<T> flujos<T>(IDbConnection conexion, TipoElemento tipoElemento, long idElemento, int numeroViaje)
        {
            // numeroViaje 0 means every trip. A negative number matches only trips stored with
            // that number.
            return conexion.Query<T>(@"select * from flujoRemision where tipoElemento = @tipo and idRemision = @idElemento
                and (@numeroViaje = 0 or numeroViaje = @numeroViaje) order by numeroViaje", new { tipo = (int)tipoElemento, idElemento, numeroViaje }).ToList();
        }

        internal static List<ProductoEnvio> productosViaje(IDbConnection conexion, TipoElemento tipoElemento, long idElemento, int numeroViaje)
        {
            // Ordered by trip and then by insertion, so each trip's products stay together.
            return conexion.Query<ProductoEnvio>(@"select * from productoEnvio where tipoElemento = @tipo and idElemento = @idElemento
                and (@numeroViaje = 0 or numeroViaje = @numeroViaje) order by numeroViaje, idProductoEnvio", new { tipo = (int)tipoElemento, idElemento, numeroViaje }).ToList();
        }

        internal static int numeroViajes(IDbConnection conexion, TipoElemento tipoElemento, long idElemento)
        {
            // Counts rows, not the highest trip number, so numbering gaps make the count lower
            // than the last trip number.
            return conexion.ExecuteScalar<int>("select count(*) from flujoRemision where tipoElemento = @tipo and idRemision = @idElemento",
                new { tipo = (int)tipoElemento, idElemento });
        }

        internal static int cambiarEstatusFlujo(IDbConnection conexion, TipoElemento tipoElemento, long idElemento, FlujoPedido estatus, int numeroViaje)
        {
            // Needs a specific trip number, since 0 is not read as all trips here. The status date
            // is refreshed on every change.
            return conexion.Execute(@"update flujoRemision set estatus = @estatus, fechaEstatus = now() where tipoElemento = @tipo and idRemision = @idElemento
                and numeroViaje = @numeroViaje", new { tipo = (int)tipoElemento, idElemento, estatus = (int)estatus, numeroViaje });
        }

        /// <summary>Marks the trip (or every trip when numeroViaje is below 1) still CREADO as printed on that printer.</summary>
        internal static void marcarImpreso(IDbConnection conexion, TipoElemento tipoElemento, long idElemento, string nombreImpresora, int numeroViaje)
        {
            // Only trips still CREADO advance, so a reprint never moves back a trip that is
            // already further along. Those trips also record the printer name.
            conexion.Execute(@"update flujoRemision set estatus = @impreso, fechaEstatus = now(), nombreImpresora = @nombreImpresora where tipoElemento = @tipo
                and idRemision = @idElemento and (@numeroViaje < 1 or numeroViaje = @numeroViaje) and estatus = @creado",
                new { tipo = (int)tipoElemento, idElemento, nombreImpresora, numeroViaje, impreso = (int)FlujoPedido.IMPRESO, creado = (int)FlujoPedido.CREADO });
        }

        /// <summary>Adds trips after the last one up to the total given, copying the first trip's status; returns how many were added.</summary>
        internal static int agregarViajes(IDbConnection conexion, TipoElemento tipoElemento, long idElemento, int total, bool esFaltante, bool pagado)
        {
            // The series runs from one past the highest trip up to total. When total is not above
            // that, the series is empty and nothing is added. New trips copy trip 1's status, or
            // CREADO when there is no trip 1, start INCOMPLETA, and are FALTANTE or NORMAL as
            // esFaltante says. Example: trips 1 and 2 with total 5 inserts 3, 4 and 5 and returns
            // 3.
            int agregados = conexion.Execute(@"insert into flujoRemision (tipoElemento, idRemision, numeroViaje, estatus, viajeCompleto, tipoViaje, esFaltante, pagado)
                select @tipo, @idElemento, n, coalesce((select estatus from flujoRemision where tipoElemento = @tipo and idRemision = @idElemento and numeroViaje = 1), @creado),
                'INCOMPLETA', @tipoViaje, @esFaltante, @pagado
                from generate_series((select coalesce(max(numeroViaje), 0) + 1 from flujoRemision where tipoElemento = @tipo and idRemision = @idElemento), @total) n",
                new { tipo = (int)tipoElemento, idElemento, total, esFaltante, pagado, tipoViaje = esFaltante ? "FALTANTE" : "NORMAL", creado = (int)FlujoPedido.CREADO });
            // The count is refreshed even when no trip was added.
            actualizarNumeroDeViajes(conexion, tipoElemento, idElemento);
            return agregados;
        }

        private static void actualizarNumeroDeViajes(IDbConnection conexion, TipoElemento tipoElemento, long idElemento)
        {
            // Only remisiones keep a trip count here; for other elements nothing is written.
            if (tipoElemento == TipoElemento.REMISION)
            {
                // greatest keeps the count at 1 or more, so a remisión left with no trip rows
                // still shows one trip.
                conexion.Execute("update remision set numeroDeViajes = greatest(1, (select count(*) from flujoRemision where tipoElemento = @tipo and idRemision = @idElemento)) where idRemision = @idElemento",
                    new { tipo = (int)tipoElemento, idElemento });
            }
        }
    }
}
