/*
 * Reads and writes the envio table of a PostgreSQL database through Dapper, each public method
 * opening and disposing its own connection from Conexion.abrir. guardar inserts or updates a
 * shipment and rewrites the productoEnvio rows of its trip, keyed by remisión id and trip number
 * rather than by idEnvio. cargar rebuilds a full Envio from its row, its remisión, the trip's
 * products and id-only catalog objects, and both lookups by id and by consecutivo go through it.
 * The delivery steps funnel into cambiarEstatus, which writes status, type, the signed-in user and
 * the columns of that step. replicarEnvioViaje adds trip rows with generate_series, and the
 * listing queries return DataTables for screens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Envíos: a remisión sent from its branch to another one to be delivered (Normal, one row per trip) or to be
    /// charged there (CobroIndividual), and the delivery flow each one goes through.
    /// </summary>
    public class EnvioModelo
    {
        public TipoConexion tipoConexion { get; set; }

        public EnvioModelo()
        {
        }

        public EnvioModelo(TipoConexion tipoConexion)
        {
            this.tipoConexion = tipoConexion;
        }

        /// <summary>Counts one more print of the shipment.</summary>
        public int actualizarNumeroImpresionEnvioRemision(long idEnvio, long idRemision)
        {
            using (var conexion = Conexion.abrir())
            {
                // The increment happens in SQL rather than as a read and rewrite, so two calls
                // both count; returns 0 when no row matches both ids. cambiarEstatusImpreso
                // depends on this counter being above 0.
                return conexion.Execute("update envio set numeroImpresion = numeroImpresion + 1 where idEnvio = @idEnvio and idRemision = @idRemision",
                    new { idEnvio, idRemision });
            }
        }

        /// <summary>Every shipment of the remisión (by id, or by consecutivo and origin branch), cancelled ones too; never null.</summary>
        public List<InformacionEnvioDTO> buscarEnvioExistente(EnvioDTO envioDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // When idRemision > 0 only the id is used; otherwise consecutivo plus origin
                // branch, e.g. idRemision 0, consecutivo 150, origin 3 returns every shipment
                // numbered 150 from branch 3. existe is always true so a caller can tell a found
                // row from an empty DTO. fechaEstatus falls back to the creation date for rows
                // never modified, and the boolean flags come back as text labels.
                return conexion.Query<InformacionEnvioDTO>(@"select e.idEnvio as ""idEnvio"", e.idRemision as ""idRemision"", e.numeroViaje as ""numeroViaje"",
                    e.tipo, e.estatus, true as existe, e.pagado, e.idSucursalDestino as ""idSucursalDestino"", e.idSucursalPago as ""idSucursalPago"",
                    case when e.viajeCompleto then 'COMPLETA' else 'INCOMPLETA' end as ""viajeCompleto"", coalesce(e.fechaModificacion, e.fechaCreacion) as ""fechaEstatus"",
                    case when e.esFaltante then 'FALTANTE' else 'NORMAL' end as ""tipoViaje"", e.abonoOriginal as ""abonoOriginal"",
                    e.faltanteOriginal as ""faltanteOriginal"", e.montoOriginal as ""montoOriginal""
                    from envio e where (@idRemision > 0 and e.idRemision = @idRemision)
                    or (@idRemision <= 0 and e.consecutivo = @consecutivo and e.idSucursalOrigen = @idSucursalOrigen)
                    order by e.numeroViaje, e.idEnvio", new { envioDTO.idRemision, envioDTO.consecutivo, envioDTO.idSucursalOrigen }).ToList();
            }
        }

        /// <summary>Shipments for charging that the branch sent or received in the period, with the status as the screen shows it.</summary>
        public DataTable buscarEnviosCobro(long idSucursal, DateTime fechaInicio, DateTime fechaFin)
        {
            using (var conexion = Conexion.abrir())
            {
                // Dates are widened to whole days: desde is the start date at midnight and hasta
                // the day after the end date, exclusive, so 1st to 5th covers everything before
                // the 6th at 00:00. A paid remisión shows 'Pagado' ahead of the shipment's own
                // status. The inner join on remision drops shipments without one, while the left
                // joins with coalesce keep rows whose customer, address or branches are missing,
                // showing ''.
                var tabla = new DataTable();
                tabla.Load(conexion.ExecuteReader(@"select e.idEnvio as ""idEnvio"", e.consecutivo, r.fechaCreacion as ""fechaPedido"",
                    coalesce(p.nombre, '') as cliente, coalesce(d.calle, '') as direccion, coalesce(so.descripcion, '') as origen,
                    e.fechaCreacion as ""fechaEnvio"", coalesce(sd.descripcion, '') as destino, e.idSucursalOrigen as ""idSucursalOrigen"",
                    e.idSucursalDestino as ""idSucursalDestino"", e.tipo, e.usuarioCreacion as ""idUsuarioOrigen"", e.usuarioModificacion as ""idUsuarioDestino"",
                    e.total as monto, case when r.pagado or e.estatus = @pagado then 'Pagado' when e.estatus = @porEliminar then 'Por Eliminar'
                    when e.estatus = @cancelado then 'Cancelado' else 'Enviado' end as estatus, e.idRemision as ""idRemision""
                    from envio e join remision r on r.idRemision = e.idRemision
                    left join cliente c on c.idCliente = r.idCliente left join persona p on p.idPersona = c.idPersona
                    left join domicilio d on d.idDomicilio = r.idDomicilio left join sucursal so on so.idSucursal = e.idSucursalOrigen
                    left join sucursal sd on sd.idSucursal = e.idSucursalDestino
                    where e.tipo = @cobro and (e.idSucursalOrigen = @idSucursal or e.idSucursalDestino = @idSucursal)
                    and e.fechaCreacion >= @desde and e.fechaCreacion < @hasta and e.estatus <> @cancelado order by e.idEnvio desc",
                    new { idSucursal, desde = fechaInicio.Date, hasta = fechaFin.Date.AddDays(1), cobro = (int)TipoEnvio.CobroIndividual,
                        pagado = (int)FlujoPedido.PAGADO, porEliminar = (int)FlujoPedido.PorEliminar, cancelado = (int)FlujoPedido.CANCELADO }));
                return tabla;
            }
        }

        /// <summary>
        /// The step wrappers below pass the date already set on the entity for that step and write
        /// envio.estatus, so the caller must fill both before calling.
        /// </summary>
        public void cambiarEstatusBloqueo(Envio envio)
        {
            cambiarEstatus(envio, "usuarioBloqueo = @usuario, fechaBloqueo = @fecha", envio.fechaBloqueo);
        }

        public void cambiarEstatusCargado(Envio envio)
        {
            cambiarEstatus(envio, "usuarioCargado = @usuario, fechaCargado = @fecha", envio.fechaCargado);
        }

        public void cambiarEstatusCliente(Envio envio)
        {
            cambiarEstatus(envio, "usuarioClienteLleva = @usuario, fechaClienteLleva = @fecha", envio.fechaClienteLleva);
        }

        /// <summary>On the road: also stores the driver, checker, truck and departure remarks.</summary>
        public void cambiarEstatusEnRuta(Envio envio)
        {
            // Driver, checker and truck come from envio.chofer, checador and camion inside
            // cambiarEstatus; a null object stores a null id.
            cambiarEstatus(envio, @"usuarioEnRuta = @usuario, fechaEnRuta = @fecha, idChofer = @idChofer, idChecador = @idChecador, idCamion = @idCamion,
                observacionesSalida = @observacionesSalida", envio.fechaEnRuta);
        }

        /// <summary>Delivered: also stores the delivery remarks, mileage and arrival and departure times at the customer.</summary>
        public void cambiarEstatusEntregado(Envio envio)
        {
            cambiarEstatus(envio, @"usuarioEntregado = @usuario, fechaEntregado = @fecha, observacionesEntrega = @observacionesEntrega, kmInicial = @kmInicial,
                kmFinal = @kmFinal, llegadaCliente = @llegadaCliente, salidaCliente = @salidaCliente", envio.fechaEntregado);
        }

        /// <summary>Printed: only a shipment that has been printed moves on; returns the rows changed.</summary>
        public int cambiarEstatusImpreso(Envio envio)
        {
            // Unlike the other steps the date is taken now and the status is forced to Impreso
            // whatever envio.estatus says. The appended condition makes the update match nothing
            // while numeroImpresion is 0, so a result of 0 means the shipment was not printed yet.
            return cambiarEstatus(envio, "usuarioImpreso = @usuario, fechaImpreso = @fecha", DateTime.Now, "and numeroImpresion > 0", FlujoPedido.Impreso);
        }

        /// <summary>
        /// Stores who paid the shipment, when and in the signed-in branch, and whether its trip alone is paid (viajePagado); the
        /// status only for a trip to be charged (VIAJE): any other shipment keeps its step, so the destination can still deliver it.
        /// </summary>
        public bool cambiarEstatusPago(Envio envio)
        {
            using (var conexion = Conexion.abrir())
            {
                // The viaje flag decides whether the estatus column changes at all; pagado is true
                // only when the entity's status is PAGADO. idSucursalPago is null when the session
                // has no current branch. Returns true when a row changed.
                return conexion.Execute(@"update envio set estatus = case when @viaje then @estatus else estatus end, usuarioPago = @usuarioPago, fechaPago = @fechaPago, viajePagado = @viajePagado,
                    pagado = @pagado, idSucursalPago = @idSucursalPago where idEnvio = @idEnvio",
                    new { estatus = (int)envio.estatus, envio.usuarioPago, envio.fechaPago, envio.viajePagado, envio.idEnvio,
                        pagado = envio.estatus == FlujoPedido.PAGADO, viaje = envio.tipo == TipoEnvio.VIAJE,
                        idSucursalPago = UsuarioLoginCache.sucursalActual?.idSucursal }) > 0;
            }
        }

        /// <summary>
        /// Taking a shipment for charging back: the receiving branch marks it PorEliminar, the sending branch then
        /// cancels it.
        /// </summary>
        public bool cambiarEstatusPorEliminarEnvioCobro(Envio envio, long idSucursal, int frente)
        {
            using (var conexion = Conexion.abrir())
            {
                // If the calling branch is the shipment's origin the status becomes CANCELADO;
                // otherwise, or when the origin is not loaded, the entity's own status is written.
                // Example: origin 4 and idSucursal 4 cancels; idSucursal 7 writes envio.estatus,
                // which the receiving branch sets to PorEliminar.
                FlujoPedido estatus = envio.sucursalOrigen != null && envio.sucursalOrigen.idSucursal == idSucursal ? FlujoPedido.CANCELADO : envio.estatus;
                return conexion.Execute(@"update envio set estatus = @estatus, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion
                    where idEnvio = @idEnvio", new { estatus = (int)estatus, envio.usuarioModificacion, envio.fechaModificacion, envio.idEnvio }) > 0;
            }
        }

        public void cambiarEstatusProceso(Envio envio)
        {
            cambiarEstatus(envio, "usuarioProceso = @usuario, fechaProceso = @fecha", envio.fechaProceso);
        }

        /// <summary>Stores the cancellation (who, when, why); returns the rows changed.</summary>
        public int cancelarEnvio(Envio envio)
        {
            using (var conexion = Conexion.abrir())
            {
                // The type is overwritten too, with the value carried by the entity.
                return conexion.Execute(@"update envio set estatus = @estatus, tipo = @tipo, usuarioCancelacion = @usuarioCancelacion,
                    fechaCancelacion = @fechaCancelacion, motivoCancelacion = @motivoCancelacion where idEnvio = @idEnvio",
                    new { estatus = (int)envio.estatus, tipo = (int)envio.tipo, envio.usuarioCancelacion, envio.fechaCancelacion,
                        envio.motivoCancelacion, envio.idEnvio });
            }
        }

        /// <summary>Sends a remisión to another branch for charging; returns the shipment's id.</summary>
        public long enviarParaCobro(Envio envio)
        {
            return guardar(envio);
        }

        /// <summary>
        /// Stores a new shipment or the changes of an existing one, and the products that its trip carries (those of
        /// a charge, CobroIndividual, are the remisión's); returns its id.
        /// </summary>
        public long guardar(Envio envio)
        {
            using (var conexion = Conexion.abrir())
            {
                // One parameter object serves both the update and the insert. Defaults:
                // numeroViaje and numeroDeViajes 0 become 1, a default fechaCreacion becomes now,
                // and a shipment without remisión gets consecutivo 0 and a null idRemision.
                var datos = new
                {
                    envio.idEnvio, consecutivo = envio.remision?.consecutivo ?? 0, idRemision = envio.remision?.idRemision,
                    numeroViaje = envio.numeroViaje == 0 ? 1 : envio.numeroViaje, idSucursalOrigen = envio.sucursalOrigen?.idSucursal,
                    idSucursalDestino = envio.sucursalDestino?.idSucursal, tipo = (int)envio.tipo, estatus = (int)envio.estatus,
                    idModoEnvio = envio.modoEnvio?.idModoEnvio, envio.total, envio.abono, envio.restante, envio.montoOriginal, envio.abonoOriginal,
                    envio.faltanteOriginal, envio.montosCeros, envio.envia, envio.comentarios, envio.numeroImpresion,
                    numeroDeViajes = envio.numeroDeViajes == 0 ? 1 : envio.numeroDeViajes, envio.viajesMultiples, envio.esFaltante, envio.fechaEntrega,
                    envio.usuarioCreacion, fechaCreacion = envio.fechaCreacion == default(DateTime) ? DateTime.Now : envio.fechaCreacion,
                    envio.usuarioModificacion, envio.fechaModificacion
                };
                // idEnvio > 0 means an existing row: only destination, type, status, mode,
                // amounts, remarks and the modification audit change, while origin, remisión, trip
                // number, original amounts, print count and creation stay as first inserted. Both
                // statements hand back the id through returning.
                long idEnvio = envio.idEnvio > 0
                    ? conexion.ExecuteScalar<long>(@"update envio set idSucursalDestino = @idSucursalDestino, tipo = @tipo, estatus = @estatus,
                        idModoEnvio = @idModoEnvio, total = @total, abono = @abono, restante = @restante, montosCeros = @montosCeros, envia = @envia,
                        comentarios = @comentarios, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion
                        where idEnvio = @idEnvio returning idEnvio", datos)
                    : conexion.ExecuteScalar<long>(@"insert into envio (consecutivo, idRemision, numeroViaje, idSucursalOrigen, idSucursalDestino, tipo,
                        estatus, idModoEnvio, total, abono, restante, montoOriginal, abonoOriginal, faltanteOriginal, montosCeros, envia, comentarios,
                        numeroImpresion, numeroDeViajes, viajesMultiples, esFaltante, fechaEntrega, usuarioCreacion, fechaCreacion, usuarioModificacion,
                        fechaModificacion) values (@consecutivo, @idRemision, @numeroViaje, @idSucursalOrigen, @idSucursalDestino, @tipo, @estatus,
                        @idModoEnvio, @total, @abono, @restante, @montoOriginal, @abonoOriginal, @faltanteOriginal, @montosCeros, @envia, @comentarios,
                        @numeroImpresion, @numeroDeViajes, @viajesMultiples, @esFaltante, @fechaEntrega, @usuarioCreacion, @fechaCreacion,
                        @usuarioModificacion, @fechaModificacion) returning idEnvio", datos);
                // A null list leaves the stored rows alone; any list, even empty, replaces the
                // trip's rows, since the delete runs first. Charges are skipped because cargar
                // shows the remisión's products for them. The rows are keyed by remisión and trip
                // number, so shipments sharing both share the same product rows.
                if (envio.productosEnvio != null && envio.tipo != TipoEnvio.CobroIndividual)
                {
                    var viaje = new { tipo = (int)TipoElemento.REMISION, datos.idRemision, datos.numeroViaje };
                    conexion.Execute("delete from productoEnvio where tipoElemento = @tipo and idElemento = @idRemision and numeroViaje = @numeroViaje", viaje);
                    // Passing a list makes Dapper run the insert once per product.
                    conexion.Execute(@"insert into productoEnvio (tipoElemento, idElemento, numeroViaje, idProductoRemision, idProducto, codigoInterno,
                        descripcion, cantidad, cantidadEnviar, cantidadVenta, precio, precioCompra, iva, importe, subtotal, descuento, total, peso,
                        productoReferencia, idSucursal) values (@tipo, @idRemision, @numeroViaje, @idProductoRemision, @idProducto, @codigoInterno,
                        @descripcion, @cantidad, @cantidadEnviar, @cantidadVenta, @precio, @precioCompra, @iva, @importe, @subtotal, @descuento, @total,
                        @peso, @productoReferencia, @idSucursal)",
                        envio.productosEnvio.Select(p => new { viaje.tipo, viaje.idRemision, viaje.numeroViaje, p.idProductoRemision, p.idProducto,
                            p.codigoInterno, p.descripcion, p.cantidad, p.cantidadEnviar, p.cantidadVenta, p.precio, p.precioCompra, p.iva, p.importe,
                            p.subtotal, p.descuento, p.total, p.peso, p.productoReferencia, p.idSucursal }).ToList());
                }
                return idEnvio;
            }
        }

        /// <summary>How many trips (shipments not cancelled) the remisión has.</summary>
        public int numeroViajesActual(long idRemision)
        {
            using (var conexion = Conexion.abrir())
            {
                // Charge shipments and cancelled ones are not trips, so they are left out of the
                // count.
                return conexion.ExecuteScalar<int>("select count(*) from envio where idRemision = @idRemision and tipo <> @cobro and estatus <> @cancelado",
                    new { idRemision, cobro = (int)TipoEnvio.CobroIndividual, cancelado = (int)FlujoPedido.CANCELADO });
            }
        }

        /// <summary>
        /// The latest shipment of the remisión with that consecutivo sent from the origin branch (any, when 0) to the
        /// destination branch; null if none.
        /// </summary>
        public Envio obtenerEnvioPorConsecutivo(EnvioDTO envioDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // max picks the most recent shipment; coalesce turns no match into 0, for which
                // cargar finds no row and returns null. An origin of 0 or less means any origin.
                long idEnvio = conexion.ExecuteScalar<long>(@"select coalesce(max(idEnvio), 0) from envio where consecutivo = @consecutivo
                    and idSucursalDestino = @idSucursalDestino and (@idSucursalOrigen <= 0 or idSucursalOrigen = @idSucursalOrigen)",
                    new { envioDTO.consecutivo, envioDTO.idSucursalDestino, envioDTO.idSucursalOrigen });
                return cargar(conexion, idEnvio);
            }
        }

        /// <summary>The shipment with its remisión, products, branches, driver, checker and truck; null if none.</summary>
        public Envio obtenerInformacionEnvio(long idEnvio, bool vieneDeVentana)
        {
            using (var conexion = Conexion.abrir())
            {
                return cargar(conexion, idEnvio);
            }
        }

        /// <summary>Moves the shipment to the given status.</summary>
        public int regresarFlujoRemisiones(long idEnvio, FlujoPedido estatus)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only status and modification date change, the date from the database clock; the
                // modifying user stays as it was.
                return conexion.Execute("update envio set estatus = @estatus, fechaModificacion = now() where idEnvio = @idEnvio", new { idEnvio, estatus = (int)estatus });
            }
        }

        /// <summary>Copies the shipment as further trips of the remisión up to the total given; returns the trips' ids, or null when none was added.</summary>
        public List<long> replicarEnvioViaje(long idEnvio, long idRemision, int total, bool esFaltante)
        {
            using (var conexion = Conexion.abrir())
            {
                // generate_series runs from the next free trip number to total. Example: trips 1
                // and 2 not cancelled and total 4 give n = 3 and 4, two copies of the source row
                // as VIAJE, amounts zeroed, viajeCompleto false and numeroDeViajes 4. When the
                // next number already exceeds total, or the source id has no row, nothing is
                // inserted.
                List<long> ids = conexion.Query<long>(@"insert into envio (consecutivo, idRemision, numeroViaje, idSucursalOrigen, idSucursalDestino, tipo, estatus,
                    idModoEnvio, total, abono, restante, montoOriginal, abonoOriginal, faltanteOriginal, montosCeros, envia, comentarios, numeroDeViajes,
                    viajesMultiples, viajeCompleto, esFaltante, fechaEntrega, usuarioCreacion, fechaCreacion)
                    select e.consecutivo, e.idRemision, n, e.idSucursalOrigen, e.idSucursalDestino, @viaje, e.estatus, e.idModoEnvio, 0, 0, 0, 0, 0, 0,
                    e.montosCeros, e.envia, e.comentarios, @total, true, false, @esFaltante, e.fechaEntrega, e.usuarioCreacion, now()
                    from envio e, generate_series((select coalesce(max(numeroViaje), 0) + 1 from envio where idRemision = @idRemision and estatus <> @cancelado), @total) n
                    where e.idEnvio = @idEnvio returning idEnvio",
                    new { idEnvio, idRemision, total, esFaltante, viaje = (int)TipoEnvio.VIAJE, cancelado = (int)FlujoPedido.CANCELADO }).ToList();
                if (ids.Count == 0) return null;
                // Every shipment of the remisión, cancelled ones included, gets the new trip
                // count, so all trips agree on it.
                conexion.Execute("update envio set numeroDeViajes = @total, viajesMultiples = true where idRemision = @idRemision", new { idRemision, total });
                return ids;
            }
        }

        /// <summary>
        /// Builds the full shipment from one connection; returns null when the id has no row, and
        /// the later queries rely on that row existing.
        /// </summary>
        private static Envio cargar(IDbConnection conexion, long idEnvio)
        {
            Envio envio = conexion.QueryFirstOrDefault<Envio>("select * from envio where idEnvio = @idEnvio", new { idEnvio });
            if (envio == null) return null;
            // The related ids are read again as plain columns because the entity holds objects for
            // them; everything below is rebuilt from these ids.
            var ids = conexion.QueryFirst<(long? idRemision, long? idSucursalOrigen, long? idSucursalDestino, int? idModoEnvio, long? idChofer, long? idChecador, long? idCamion)>(
                "select idRemision, idSucursalOrigen, idSucursalDestino, idModoEnvio, idChofer, idChecador, idCamion from envio where idEnvio = @idEnvio", new { idEnvio });
            // The trip number goes with the remisión lookup so it is loaded for this trip.
            envio.remision = ids.idRemision == null ? null : new RemisionModelo().buscar(new RemisionDTO { idRemision = ids.idRemision.Value, numeroViaje = envio.numeroViaje });
            // The screens opened from a shipment use the note's address as it comes, so it is loaded whole (with its colony).
            if (envio.remision?.domicilio != null)
                envio.remision.domicilio = new DomicilioModelo().domicilioPorId(envio.remision.domicilio.idDomicilio) ?? envio.remision.domicilio;
            List<ProductoRemision> enviados = conexion.Query<ProductoRemision>(@"select * from productoEnvio where tipoElemento = @tipo
                and idElemento = @idRemision and numeroViaje = @numeroViaje order by idProductoEnvio",
                new { tipo = (int)TipoElemento.REMISION, ids.idRemision, envio.numeroViaje }).ToList();
            // A trip with its own saved product rows shows them; a charge, or a trip with none
            // saved yet, shows all the remisión's products, or null without a remisión.
            envio.productosEnvio = enviados.Count > 0 && envio.tipo != TipoEnvio.CobroIndividual ? enviados : envio.remision?.productosRemision;
            envio.sucursalOrigen = Relaciones.sucursal(conexion, ids.idSucursalOrigen);
            envio.sucursalDestino = Relaciones.sucursal(conexion, ids.idSucursalDestino);
            // Mode, driver, checker and truck carry only their id, 0 when the column is null;
            // callers needing names must load them.
            envio.modoEnvio = new CatalogoModoEnvio { idModoEnvio = ids.idModoEnvio ?? 0 };
            envio.chofer = new Empleado { idEmpleado = ids.idChofer ?? 0 };
            envio.checador = new Empleado { idEmpleado = ids.idChecador ?? 0 };
            envio.camion = new Camion { idCamion = ids.idCamion ?? 0 };
            // Counts delivered shipments of the whole remisión, every trip, not only this one;
            // with a null idRemision the comparison matches nothing and gives 0.
            envio.viajesEntregados = conexion.ExecuteScalar<int>("select count(*) from envio where idRemision = @idRemision and estatus = @entregado",
                new { ids.idRemision, entregado = (int)FlujoPedido.Entregado });
            return envio;
        }

        /// <summary>
        /// Stores the shipment's new status with who (the signed-in user: the shipment still carries its sender as
        /// usuarioModificacion) and when, and the fields that status records.
        /// </summary>
        private int cambiarEstatus(Envio envio, string campos, DateTime fecha, string condicion = "", FlujoPedido? estatus = null)
        {
            using (var conexion = Conexion.abrir())
            {
                // campos and condicion become part of the SQL text, so condicion must start with
                // "and". The explicit estatus overrides the entity's. The user falls back from the
                // session username to usuarioModificacion and then usuarioClienteLleva. Every step
                // field is always sent, and each fragment uses only the ones it names.
                return conexion.Execute("update envio set estatus = @estatus, tipo = @tipo, " + campos + " where idEnvio = @idEnvio " + condicion,
                    new { estatus = (int)(estatus ?? envio.estatus), tipo = (int)envio.tipo, envio.idEnvio, fecha, usuario = UsuarioLoginCache.username ?? envio.usuarioModificacion ?? envio.usuarioClienteLleva,
                        idChofer = envio.chofer?.idEmpleado, idChecador = envio.checador?.idEmpleado, idCamion = envio.camion?.idCamion, envio.observacionesSalida,
                        envio.observacionesEntrega, envio.kmInicial, envio.kmFinal, envio.llegadaCliente, envio.salidaCliente });
            }
        }

        /// <summary>The shipments of the branch that the driver (0: none) delivered on the day, with their remisión and customer.</summary>
        public DataTable entregasChofer(long idChofer, DateTime fecha, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                var entregas = new DataTable();
                // coalesce on idChofer lets 0 select shipments with no driver. Only shipments sent
                // from the branch count, delivered from midnight of the day until before the next
                // midnight, ordered by delivery time; the consecutivo comes from the remisión when
                // there is one.
                entregas.Load(conexion.ExecuteReader(@"select coalesce(r.consecutivo, e.consecutivo) as consecutivo, e.numeroViaje as ""numeroViaje"",
                        trim(coalesce(p.nombre || ' ' || p.apellidoPaterno || ' ' || p.apellidoMaterno, '')) as cliente, e.estatus,
                        e.fechaEntregado as ""fechaEntregado"", e.total
                    from envio e left join remision r on r.idRemision = e.idRemision left join cliente c on c.idCliente = r.idCliente
                    left join persona p on p.idPersona = c.idPersona
                    where coalesce(e.idChofer, 0) = @idChofer and e.idSucursalOrigen = @idSucursal and e.fechaEntregado >= @dia and e.fechaEntregado < @siguiente
                    order by e.fechaEntregado", new { idChofer, idSucursal, dia = fecha.Date, siguiente = fecha.Date.AddDays(1) }));
                return entregas;
            }
        }
    }
}
