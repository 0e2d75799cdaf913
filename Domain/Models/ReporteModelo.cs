/*
 * Builds the application's reports as SQL run against PostgreSQL through Dapper. Each public
 * method takes its filters from a ReporteDTO or a few plain arguments and binds them as an
 * anonymous parameter object. It then loads the rows into a DataTable stored back in the same DTO,
 * or maps them to notice and catalogue objects. Shared helpers fix the conventions every query
 * keeps: the branch falls back to the logged-in one, ranges are half-open and end the day after
 * fechaFin, and enum names reach SQL as 1-based text arrays. Several queries are assembled from
 * shared SQL fragments with string.Format or concatenation, so their column lists and aliases must
 * stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
    /// Reports, charts, dashboards and the main window's notices, computed from the stored sales,
    /// inventory, payroll and workshop tables. Each report returns its rows in ReporteDTO.reporte.
    /// </summary>
    public class ReporteModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// Full name of the person joined as p. PostgreSQL's || gives null when any operand is
        /// null, so a missing surname makes the whole name null, and every use wraps it in
        /// coalesce. The driver reports reuse it by rewriting "p." to "pc.", which would also
        /// rewrite any other "p." added to this text.
        /// </summary>
        private const string CLIENTE = "trim(p.nombre || ' ' || p.apellidopaterno || ' ' || p.apellidomaterno)";
        /// <summary>
        /// Street, number and colonia of the address joined as d and co. Only the colonia is
        /// coalesced, so a missing colonia still leaves street and number, while a null street or
        /// number nulls the whole text before the caller's coalesce.
        /// </summary>
        private const string DIRECCION = "trim(d.calle || ' ' || d.numero || ' ' || coalesce(co.descripcion, ''))";

        /// <summary>
        /// Runs one query on a connection opened for this call alone and closed when the using
        /// block ends, and returns the rows detached from it.
        /// </summary>
        private static DataTable tabla(string sql, object valores = null)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // DataTable.Load names its columns after the result's columns. PostgreSQL folds
                // unquoted aliases to lower case, which is why the queries double-quote every
                // alias whose capitals the screens rely on: "idRemision" stays as written, while
                // idRemision would become idremision.
                tabla.Load(conexion.ExecuteReader(sql, valores));
                return tabla;
            }
        }

        /// <summary>
        /// Stores the rows in the same DTO it returns, so callers get their filter object back with
        /// reporte filled. The methods that take no DTO pass a fresh one.
        /// </summary>
        private static ReporteDTO reporte(ReporteDTO reporteDTO, string sql, object valores = null)
        {
            reporteDTO.reporte = tabla(sql, valores);
            return reporteDTO;
        }

        /// <summary>The enum's names indexed by value, for (@nombres)[valor + 1] in SQL; a value shows under Utils.nombreEnum's name, not any alias.</summary>
        private static string[] nombres<T>() where T : struct
        {
            // Enum values are taken as ints. Negative ones are dropped because no array slot can
            // hold them, and Distinct keeps one entry where several names share a number.
            var valores = Enum.GetValues(typeof(T)).Cast<object>().Select(Convert.ToInt32).Where(v => v >= 0).Distinct().ToList();
            // The array spans 0 to the largest value, so gaps stay null. Example: values 0, 1 and
            // 3 give four slots with slot 2 null, and SQL's 1-based (@nombres)[3 + 1] reads slot
            // 3. A stored value beyond the array reads as null in PostgreSQL. An enum with no
            // value of 0 or more leaves the list empty, and Max then throws.
            var nombres = new string[valores.Max() + 1];
            // Enum.ToObject turns the number back into the enum type so nombreEnum can render it.
            foreach (int valor in valores)
                nombres[valor] = Common.Utils.Utils.nombreEnum(Enum.ToObject(typeof(T), valor));
            return nombres;
        }

        private static long sucursal(ReporteDTO reporteDTO) => reporteDTO.sucursal?.idSucursal ?? UsuarioLoginCache.sucursalActual?.idSucursal ?? 0;

        /// <summary>
        /// Exclusive end of a range: midnight after fechaFin. With inicio = fechaInicio.Date, every
        /// query's &gt;= inicio and &lt; fin covers both whole days whatever their time parts.
        /// Example: fechaFin 10 March 15:30 gives fin 11 March 00:00, and a row at 10 March 23:59
        /// is included.
        /// </summary>
        private static DateTime fin(ReporteDTO reporteDTO) => reporteDTO.fechaFin.Date.AddDays(1);

        /// <summary>The user names of a filter list, without the quotes some screens wrap them in; "TODOS" means no user filter.</summary>
        private static string[] usuarios(ReporteDTO reporteDTO) =>
            (reporteDTO.usuariosPermisos ?? new List<string>()).Select(u => u.Trim('\'')).Where(u => u.Length > 0 && u != "TODOS").ToArray();

        /// <summary>
        /// Both sales statuses that mean cancelled. Queries test them with = any or &lt;&gt; all,
        /// so another cancelled status must be added here for every report to treat it alike.
        /// </summary>
        private static readonly int[] CANCELADOS = { (int)EstatusVentas.CANCELADO, (int)EstatusVentas.CANCELADA };
        /// <summary>
        /// Flow statuses after which a trip no longer counts as pending; notices and late orders
        /// keep only trips whose status lies outside this list. It is internal, so other classes of
        /// the assembly can share the same list.
        /// </summary>
        internal static readonly int[] FLUJO_TERMINADO = { (int)FlujoPedido.ENTREGADO, (int)FlujoPedido.CANCELADO, (int)FlujoPedido.Cancelada,
            (int)FlujoPedido.VALIDADO, (int)FlujoPedido.ClienteSeLoLLeva, (int)FlujoPedido.CLIENTE_SE_LLEVA, (int)FlujoPedido.RECOGIDOPORCLIENTE };

        #region Notificaciones

        /// <summary>
        /// Pending notices: remisiones and traspasos not printed yet (tipo 0), express remisiones still on
        /// their way (tipo 1) and, for each kind the flags ask for, red folios not captured yet (tipo 2).
        /// </summary>
        public IEnumerable<NotificacionDTO> reporteNotificaciones(bool flojoRojo = false, bool flojoRojoTraspasos = false)
        {
            // ToList reads every row before the using block closes the connection.
            using (var conexion = Conexion.abrir())
            {
                // The four blocks take the first block's column names, so every later select must
                // list its values in the same order and with compatible types; the final order by
                // reads tipo and fechaCreacion from those names. A remisión counts only with
                // consecutivo above 0, and an express one shows while any of its remisión trips
                // has a status outside FLUJO_TERMINADO. Red folio sheets are grouped per element,
                // so several uncaptured sheets give one notice, dated by the earliest sheet.
                return conexion.Query<NotificacionDTO>(@"
                    select r.consecutivo, 'Remisión sin imprimir' as mensaje, r.idSucursal as idSucursalOrigen, r.idSucursal as idSucursalDestino,
                        r.esFrente, r.atiende, r.usuarioCreacion, coalesce(r.fechaEntrega, r.fechaCreacion) as fechaEntrega, r.fechaCreacion,
                        r.envioExpress as esExpress, r.esTransferencia, @remisiones as elemento, 0 as tipo
                    from remision r where not r.impreso and r.consecutivo > 0 and r.estatus <> all(@cancelados)
                    union all
                    select t.consecutivo, 'Traspaso sin imprimir', t.idSucursalOrigen, t.idSucursalDestino, false, '', null, t.fechaCreacion, t.fechaCreacion,
                        false, false, @traspasos, 0
                    from traspaso t where t.numeroImpresion = 0
                    union all
                    select r.consecutivo, 'Pedido express pendiente de entrega', r.idSucursal, r.idSucursal, r.esFrente, r.atiende, r.usuarioCreacion,
                        coalesce(r.fechaEntrega, r.fechaCreacion), r.fechaCreacion, true, r.esTransferencia, @remisiones, 1
                    from remision r where r.envioExpress and r.impreso and r.estatus <> all(@cancelados)
                        and exists (select 1 from flujoRemision f where f.tipoElemento = @tipoRemision and f.idRemision = r.idRemision and f.estatus <> all(@terminados))
                    union all
                    select f.consecutivoElemento, 'Folio rojo pendiente de captura', null, null, false, '', min(f.usuarioCreacion), min(f.fechaCreacion),
                        min(f.fechaCreacion), false, false, case when f.elemento = any(@elementosTraspaso) then @traspasos else @remisiones end, 2
                    from folioRojo f where f.folioRojo = 0
                        and ((@flojoRojo and f.elemento <> all(@elementosTraspaso)) or (@flojoRojoTraspasos and f.elemento = any(@elementosTraspaso)))
                    group by f.elemento, f.idElemento, f.consecutivoElemento
                    order by tipo, fechaCreacion",
                    new
                    {
                        flojoRojo, flojoRojoTraspasos, cancelados = CANCELADOS, terminados = FLUJO_TERMINADO,
                        remisiones = (int)Elemento.Remisiones, traspasos = (int)Elemento.Traspasos, tipoRemision = (int)TipoElemento.REMISION,
                        elementosTraspaso = new[] { (int)Elemento.Traspasos, (int)Elemento.Traspaso }
                    }).ToList();
            }
        }

        /// <summary>The elements whose red folios the user registered and has not captured yet, one row each.</summary>
        public IEnumerable<NotificacionDTO> reporteNotificacionesFoliosRojos(string usuario)
        {
            using (var conexion = Conexion.abrir())
            {
                // Groups sheets per element and user, so the message counts the uncaptured sheets.
                // For example, three sheets of remisión 15 give one row reading "Folio rojo
                // pendiente de captura (3 hoja(s))". Either traspaso kind is reported as Traspasos
                // and everything else as Remisiones, the same tagging as the general notice query.
                return conexion.Query<NotificacionDTO>(@"select f.consecutivoElemento as consecutivo,
                        'Folio rojo pendiente de captura (' || count(*) || ' hoja(s))' as mensaje, f.usuarioCreacion, min(f.fechaCreacion) as fechaCreacion,
                        min(f.fechaCreacion) as fechaEntrega, case when f.elemento = any(@elementosTraspaso) then @traspasos else @remisiones end as elemento, 2 as tipo
                    from folioRojo f where f.folioRojo = 0 and f.usuarioCreacion = @usuario
                    group by f.elemento, f.idElemento, f.consecutivoElemento, f.usuarioCreacion order by min(f.fechaCreacion)",
                    new { usuario, remisiones = (int)Elemento.Remisiones, traspasos = (int)Elemento.Traspasos, elementosTraspaso = new[] { (int)Elemento.Traspasos, (int)Elemento.Traspaso } }).ToList();
            }
        }

        /// <summary>
        /// Delivery orders whose delivery time has passed at the given moment with a trip still not
        /// delivered: the express ones and those late by more than a day in red, the others in orange.
        /// </summary>
        public List<CatalogoPedidosQuemados> reportePedidosQuemados(DateTime fecha)
        {
            using (var conexion = Conexion.abrir())
            {
                // One row per remisión. The join yields one row per trip still pending, and
                // min(f.estatus) keeps the lowest of their flow statuses. A remisión without
                // idTipo counts as a delivery, so only those marked CLIENTE_SE_LO_LLEVA are left
                // out. Express ones come first, then the rest by delivery time.
                var pedidos = conexion.Query(@"select r.idRemision, r.consecutivo, r.fechaCreacion, r.fechaEntrega, coalesce(r.atiende, '') as atiende,
                        min(f.estatus) as flujo, coalesce(r.comentarios, '') as comentarios, r.impreso, r.envioExpress
                    from remision r join flujoRemision f on f.tipoElemento = @tipoRemision and f.idRemision = r.idRemision
                    where r.fechaEntrega < @fecha and r.estatus <> all(@cancelados) and coalesce(r.idTipo, @envio) <> @clienteLleva
                        and f.estatus <> all(@terminados)
                    group by r.idRemision order by r.envioExpress desc, r.fechaEntrega",
                    new { fecha, tipoRemision = (int)TipoElemento.REMISION, cancelados = CANCELADOS, terminados = FLUJO_TERMINADO,
                          envio = TipoRemision.ENVIO, clienteLleva = TipoRemision.CLIENTE_SE_LO_LLEVA });
                // Dapper's dynamic rows carry the column names as PostgreSQL returns them, with
                // unquoted aliases in lower case; that is why the code reads p.fechaentrega and
                // p.idremision.
                return pedidos.Select(p =>
                {
                    // fechaEntrega is never null here, because a null fails the < @fecha test in
                    // the query.
                    TimeSpan transcurrido = fecha - (DateTime)p.fechaentrega;
                    // Example: due at 10:00 and checked the next day at 12:05 gives 26 hours 5
                    // minutes, shown as "26:05" and coloured IndianRed because TotalDays exceeds
                    // 1. A non-express order 3 hours late shows orange. The folio is padded to six
                    // digits, so 15 becomes "000015".
                    return new CatalogoPedidosQuemados
                    {
                        idRemision = p.idremision,
                        consecutivo = ((int)p.consecutivo).ToString("000000"),
                        fechaCreacion = p.fechacreacion,
                        fechaEntrega = p.fechaentrega,
                        atiende = p.atiende,
                        tipo = ((FlujoPedido)(int)p.flujo).ToString(),
                        comentarios = p.comentarios,
                        estatus = (FlujoPedido)(int)p.flujo,
                        tiempoTranscurrido = $"{(int)transcurrido.TotalHours:00}:{transcurrido.Minutes:00}",
                        colorFondo = p.envioexpress || transcurrido.TotalDays > 1 ? Color.IndianRed : Color.Orange,
                        envioExpress = p.envioexpress
                    };
                }).ToList();
            }
        }

        #endregion

        #region Tableros

        /// <summary>
        /// The trips of the day's remisiones (by delivery date) and traspasos (by creation date) with their
        /// flow status, or only the traspasos when soloTraspasos.
        /// </summary>
        public ReporteDTO reportePedidosTablero(ReporteDTO reporteDTO)
        {
            // Covers the single day of fechaInicio; fechaFin is not read. Traspasos fill the
            // customer and address columns with the destination branch and both dates with the
            // creation date, so the two blocks share one column set. @soloTraspasos switches the
            // remisión block off without a second query. Each trip is its own row, so a remisión
            // with two trips shows twice.
            return reporte(reporteDTO, $@"select * from (
                    select f.estatus as ""flujoPedido"", 'R-' as tipo, r.idRemision as ""idRemision"", r.consecutivo, f.numeroViaje as ""numeroViaje"",
                        coalesce({CLIENTE}, '') as cliente, r.fechaCreacion as ""fechaCreacion"", r.fechaEntrega as ""fechaEntrega"",
                        coalesce({DIRECCION}, '') as direccion, coalesce(r.usuarioCreacion, '') as usuario
                    from remision r join flujoRemision f on f.tipoElemento = @tipoRemision and f.idRemision = r.idRemision
                    left join cliente c on c.idCliente = r.idCliente left join persona p on p.idPersona = c.idPersona
                    left join domicilio d on d.idDomicilio = r.idDomicilio left join colonia co on co.idColonia = d.idColonia
                    where not @soloTraspasos and r.fechaEntrega >= @inicio and r.fechaEntrega < @fin
                    union all
                    select f.estatus, 'T-', t.idTraspaso, t.consecutivo, f.numeroViaje, coalesce(s.descripcion, ''), t.fechaCreacion, t.fechaCreacion,
                        coalesce(s.descripcion, ''), ''
                    from traspaso t join flujoRemision f on f.tipoElemento = @tipoTraspaso and f.idRemision = t.idTraspaso
                    left join sucursal s on s.idSucursal = t.idSucursalDestino
                    where t.fechaCreacion >= @inicio and t.fechaCreacion < @fin) pedidos order by ""fechaEntrega"", consecutivo",
                new { reporteDTO.soloTraspasos, inicio = reporteDTO.fechaInicio.Date, fin = reporteDTO.fechaInicio.Date.AddDays(1),
                      tipoRemision = (int)TipoElemento.REMISION, tipoTraspaso = (int)TipoElemento.TRASPASO });
        }

        /// <summary>The scaffold rentals created on the day, with their status as the flow column.</summary>
        public ReporteDTO reporteAndamiosTablero(ReporteDTO reporteDTO)
        {
            // Gives the rentals the board's column set: the trip is fixed at 1, the delivery date
            // equals the creation date and the branch stands in the customer column, with the
            // rental's own status in the flow column.
            return reporte(reporteDTO, @"select r.estatus as ""flujoPedido"", 'A-' as tipo, r.idRenta as ""idRenta"", r.consecutivo, 1 as ""numeroViaje"",
                    coalesce(s.descripcion, '') as cliente, r.fechaCreacion as ""fechaCreacion"", r.fechaCreacion as ""fechaEntrega"", '' as direccion,
                    coalesce(r.usuarioPago, '') as usuario
                from renta r left join sucursal s on s.idSucursal = r.idSucursal
                where r.fechaCreacion >= @inicio and r.fechaCreacion < @fin order by r.consecutivo",
                new { inicio = reporteDTO.fechaInicio.Date, fin = reporteDTO.fechaInicio.Date.AddDays(1) });
        }

        /// <summary>
        /// The branch's unpaid, not cancelled tickets (tipo 0), remisiones (tipo = their remisión type 1-4)
        /// and rentals (tipo 5). referencia is the letter and folio of the element ("T#15").
        /// </summary>
        public ReporteDTO reportePedidosTableroPagos(ReporteDTO reporteDTO)
        {
            // The remisión letter comes from idTipo clamped to 1..4 after a null becomes 1, and
            // the same clamped number is the row's tipo. So idTipo 3 gives "N#15" with tipo 3,
            // idTipo 7 gives "L#15" with 4, and idTipo 0 gives "R#15" with 1. impreso is a count
            // for tickets, 1 or 0 for remisiones and always 1 for rentals. Branch 0 lists every
            // branch.
            return reporte(reporteDTO, @"select * from (
                    select 'T#' || t.consecutivo as referencia, t.fechaCreacion as fecha, t.monto as ""Monto"", t.numeroImpresion as impreso, 0 as tipo,
                        t.idTicket as ""idElemento"", t.consecutivo as ""Folio"", t.estatus
                    from ticket t where not t.pagado and t.estatus <> all(@cancelados) and (@idSucursal = 0 or t.idSucursal = @idSucursal)
                    union all
                    select (array['R','C','N','L'])[least(greatest(coalesce(r.idTipo, 1), 1), 4)] || '#' || r.consecutivo, r.fechaCreacion, r.total,
                        case when r.impreso then 1 else 0 end, least(greatest(coalesce(r.idTipo, 1), 1), 4), r.idRemision, r.consecutivo, r.estatus
                    from remision r where not r.pagado and r.consecutivo > 0 and r.estatus <> all(@cancelados) and (@idSucursal = 0 or r.idSucursal = @idSucursal)
                    union all
                    select 'A#' || a.consecutivo, a.fechaCreacion, a.total, 1, 5, a.idRenta, a.consecutivo, a.estatus
                    from renta a where not a.pagado and a.estatus <> all(@cancelados) and (@idSucursal = 0 or a.idSucursal = @idSucursal)
                ) elementos order by fecha",
                new { idSucursal = sucursal(reporteDTO), cancelados = CANCELADOS });
        }

        #endregion

        #region Ventas

        private const string VENTAS = @"
            select t.idTicket as ""idElemento"", t.consecutivo, t.fechaCreacion as fecha, '' as cliente, '' as domicilio, coalesce(t.atiende, '') as atiende,
                t.monto, case when t.pagado then 'SI' else 'NO' end as pagado,
                case when t.estatus = any(@cancelados) then 'CANCELADO' else (@estatusVentas::text[])[t.estatus + 1] end as estatus,
                t.fechaPago as ""fechaPago"", coalesce(t.usuarioPago, '') as ""usuarioPago"", '' as frente, false as ""esExpress"",
                t.numeroImpresion as ""numeroImpresion"", null::timestamp as ""fechaImpresion"",
                coalesce((select string_agg(coalesce(doc.serie, '') || doc.folio, ', ') from documento doc where doc.elemento = @tipoTicket and doc.idElemento = t.idTicket and doc.timbrado), '') as cfdi
            from ticket t where @idDocumento = 1 and t.idSucursal = @idSucursal and t.fechaCreacion >= @inicio and t.fechaCreacion < @fin
                and (@consecutivo = 0 or t.consecutivo = @consecutivo) and (@atiende = '' or upper(t.atiende) like '%' || @atiende || '%')
            union all
            select r.idRemision, r.consecutivo, r.fechaCreacion, coalesce({0}, ''), coalesce({1}, ''), coalesce(r.atiende, ''), r.total,
                case when r.pagado then 'SI' else 'NO' end, case when r.estatus = any(@cancelados) then 'CANCELADO' else (@estatusVentas::text[])[r.estatus + 1] end,
                r.fechaPago, coalesce(r.usuarioPago, ''),
                coalesce((select s.abreviatura from flujoRemision f join sucursal s on s.idSucursal = f.idSucursalFrente
                    where f.tipoElemento = @tipoRemision and f.idRemision = r.idRemision and r.esFrente limit 1), ''),
                r.envioExpress, r.numeroImpresion, (select min(e.fechaImpreso) from envio e where e.idRemision = r.idRemision),
                coalesce((select string_agg(coalesce(doc.serie, '') || doc.folio, ', ') from documento doc where doc.elemento = @tipoRemision and doc.idElemento = r.idRemision and doc.timbrado), '')
            from remision r left join cliente c on c.idCliente = r.idCliente left join persona p on p.idPersona = c.idPersona
                left join domicilio d on d.idDomicilio = r.idDomicilio left join colonia co on co.idColonia = d.idColonia
            where @idDocumento = 2 and r.consecutivo > 0 and r.idSucursal = @idSucursal and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin
                and (@consecutivo = 0 or r.consecutivo = @consecutivo) and (@atiende = '' or upper(r.atiende) like '%' || @atiende || '%')
            union all
            select t.idTraspaso, t.consecutivo, t.fechaCreacion, coalesce(s.descripcion, ''), '', '', coalesce((select sum(pt.total) from productoTraspaso pt where pt.idTraspaso = t.idTraspaso), 0),
                'NO', 'TRASPASO', null, '', '', false, t.numeroImpresion, null, ''
            from traspaso t left join sucursal s on s.idSucursal = t.idSucursalDestino
            where @idDocumento = 3 and t.idSucursalOrigen = @idSucursal and t.fechaCreacion >= @inicio and t.fechaCreacion < @fin
                and (@consecutivo = 0 or t.consecutivo = @consecutivo)
            union all
            select dv.idDevolucion, dv.consecutivo, dv.fechaCreacion, '', '', coalesce(dv.atiende, ''), dv.monto, '', 'DEVUELTO', null, '', '', false, dv.numeroImpresion, null, ''
            from devolucion dv where dv.idSucursal = @idSucursal and dv.fechaCreacion >= @inicio and dv.fechaCreacion < @fin
                and dv.elemento = case @idDocumento when 1 then @elementoTicket when 2 then @elementoRemision else -1 end
                and dv.estatus <> all(@cancelados) and (@consecutivo = 0 or dv.consecutivoElemento = @consecutivo)";

        /// <summary>
        /// Shared by both sales reports so they bind identical values. With no document chosen
        /// idDocumento is 2, the remisiones, and a null attendant becomes '' so that filter is
        /// skipped. esPorEstatus is read only by the outer order by of reporteVentas.
        /// </summary>
        private static object parametrosVentas(ReporteDTO reporteDTO) => new
        {
            idDocumento = reporteDTO.elemento?.idDocumento ?? 2, idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO),
            reporteDTO.consecutivo, reporteDTO.esPorEstatus, atiende = reporteDTO.atiende ?? "", estatusVentas = nombres<EstatusVentas>(), cancelados = CANCELADOS,
            tipoTicket = (int)TipoElemento.TICKET, tipoRemision = (int)TipoElemento.REMISION,
            elementoTicket = (int)ElementoDevolucion.TICKET, elementoRemision = (int)ElementoDevolucion.REMISION
        };

        /// <summary>
        /// The branch's tickets, remisiones or traspasos (elemento.idDocumento 1, 2, 3) of the range, narrowed by
        /// folio and attendant, plus the returns of those documents as estatus DEVUELTO (neither paid nor unpaid: the screen takes them
        /// off the paid amount); sorted by status when esPorEstatus.
        /// </summary>
        public ReporteDTO reporteVentas(ReporteDTO reporteDTO)
        {
            // The VENTAS union is wrapped as a subquery so its output column names can be sorted
            // on. When esPorEstatus is false the case yields null for every row, and the order
            // falls to fecha alone.
            return reporte(reporteDTO, "select * from (" + string.Format(VENTAS, CLIENTE, DIRECCION) + ") ventas order by case when @esPorEstatus then estatus end, fecha",
                parametrosVentas(reporteDTO));
        }

        /// <summary>The daily sales sheet: the same documents by attending user, with a row per document.</summary>
        public ReporteDTO reporteImpresionVentaDiaria(ReporteDTO reporteDTO)
        {
            // Reuses the same union and parameters but keeps eight columns, renaming atiende to
            // usuario. Every document lands under its attendant, and rows without one gather under
            // ''.
            return reporte(reporteDTO, "select atiende as usuario, consecutivo, fecha, cliente, monto, pagado, estatus, frente from ("
                + string.Format(VENTAS, CLIENTE, DIRECCION) + ") ventas order by usuario, consecutivo", parametrosVentas(reporteDTO));
        }

        /// <summary>The vouchers the branch issued in the range (montoVale).</summary>
        public ReporteDTO reporteMontoVales(ReporteDTO reporteDTO)
        {
            // Lists every voucher of the range without the status and origin names that
            // reporteVales adds.
            return reporte(reporteDTO, @"select v.idVale as ""idVale"", v.consecutivo, v.montoVale as ""montoVale"", v.fechaCreacion as ""fechaCreacion""
                from vale v where v.idSucursal = @idSucursal and v.fechaCreacion >= @inicio and v.fechaCreacion < @fin order by v.consecutivo",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>The products sold in the range at the branch, for the sales analysis upload.</summary>
        public ReporteDTO reporteQuaverix(ReporteDTO reporteDTO)
        {
            // Only numbered (consecutivo above 0), not cancelled remisiones count. Product lines
            // are summed per code and description, so a code sold under two descriptions gives two
            // rows.
            return reporte(reporteDTO, @"select pr.codigoInterno as ""codigoInterno"", pr.descripcion, sum(pr.cantidad) as cantidad, sum(pr.total) as total
                from remision r join productoRemision pr on pr.idRemision = r.idRemision
                where r.idSucursal = @idSucursal and r.consecutivo > 0 and r.estatus <> all(@cancelados) and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin
                group by pr.codigoInterno, pr.descripcion order by pr.codigoInterno",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), cancelados = CANCELADOS });
        }

        /// <summary>The branch's sales of the range by day, for the sales analysis upload.</summary>
        public ReporteDTO reporteQuaverixVentasEnviar(ReporteDTO reporteDTO)
        {
            // Casting the creation time to date makes each calendar day one row with the count and
            // sum of its remisiones; days without sales are absent.
            return reporte(reporteDTO, @"select r.fechaCreacion::date as fecha, count(*) as cuantos, sum(r.total) as total
                from remision r where r.idSucursal = @idSucursal and r.consecutivo > 0 and r.estatus <> all(@cancelados) and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin
                group by r.fechaCreacion::date order by fecha",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), cancelados = CANCELADOS });
        }

        /// <summary>The payments taken at the branch in the range, each with the user who took it.</summary>
        public ReporteDTO reporteCobrosUsuario(ReporteDTO reporteDTO)
        {
            // The element column joins the Elemento name of the paid element with its folio. For
            // consolidated payments idElemento is the consolidation's id, and the folios it covers
            // are listed with commas; other payments show NO and ''. Payments without a user sort
            // under ''.
            return reporte(reporteDTO, @"select coalesce(pg.usuario, '') as usuario, (@elementos::text[])[pg.elemento + 1] || ' ' || pg.consecutivoElemento as elemento,
                    pg.fechaElemento as ""fechaElemento"", pg.fecha as ""fechaPago"", coalesce(fp.descripcion, '') as ""formaPago"", pg.monto,
                    coalesce(pg.referencia, '') as referencia, case when pg.elemento = @consolidado then 'SI' else 'NO' end as consolidado,
                    coalesce((select string_agg(pc.consecutivoElemento::text, ', ') from pagoConsolidado pc where pg.elemento = @consolidado and pc.idPagoConsolidado = pg.idElemento), '') as ""elementosConsolidados""
                from pago pg left join formapago fp on fp.idformapago = pg.idFormaPago
                where pg.idSucursal = @idSucursal and pg.fecha >= @inicio and pg.fecha < @fin order by usuario, pg.fecha",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), elementos = nombres<Elemento>(), consolidado = (int)Elemento.PAGO_CONSOLIDADO });
        }

        /// <summary>The branch's payments of the range summed by payment form.</summary>
        public ReporteDTO reporteFormasPago(ReporteDTO reporteDTO)
        {
            // Groups by description, so payments without a form gather under SIN FORMA and forms
            // sharing a description are merged. order by 1 sorts by the form name.
            return reporte(reporteDTO, @"select coalesce(fp.descripcion, 'SIN FORMA') as ""formaPago"", count(*) as cuantos, sum(pg.monto) as monto
                from pago pg left join formapago fp on fp.idformapago = pg.idFormaPago
                where pg.idSucursal = @idSucursal and pg.fecha >= @inicio and pg.fecha < @fin group by fp.descripcion order by 1",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>The payments taken back in the range.</summary>
        public ReporteDTO reporteDespagos(ReporteDTO reporteDTO)
        {
            // Has no branch filter. The element's date is looked up only for remisiones and
            // tickets; any other element gives null.
            return reporte(reporteDTO, @"select d.idDespago as ""idDespago"", d.consecutivo as ""Consecutivo"", (@elementos::text[])[d.elemento + 1] as elemento,
                    d.consecutivoElemento as ""consecutivoElemento"", case d.elemento when @remision then (select fechaCreacion from remision where idRemision = d.idElemento)
                        when @ticket then (select fechaCreacion from ticket where idTicket = d.idElemento) end as ""fechaElemento"", d.monto, coalesce(d.motivo, '') as motivo,
                    d.usuarioCreacion as ""usuarioCreacion"", d.fechaCreacion as ""fechaCreacion""
                from despago d where d.fechaCreacion >= @inicio and d.fechaCreacion < @fin order by d.consecutivo",
                new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), elementos = nombres<Elemento>(), remision = (int)Elemento.REMISION, ticket = (int)Elemento.TICKET });
        }

        /// <summary>The branch's vouchers (folio "identificador-consecutivo") of the range, of one origin element when idElemento is set, or those with the folio given (the consecutivo, or the folio as shown).</summary>
        public ReporteDTO reporteVales(ReporteDTO reporteDTO)
        {
            // folio stays 0 when the text is empty, null or not a plain number; the text itself is
            // still compared against the shown folio.
            int.TryParse(reporteDTO.folio, out int folio);
            // A non-empty folio text decides alone, and the dates and origin are ignored. "15"
            // finds consecutivo 15; "AB-15" gives folio 0 and matches identificador AB with
            // consecutivo 15 in any letter case. Without text the range applies, and idElemento 0
            // takes every origin. A voucher without identificador shows as "-15".
            return reporte(reporteDTO, @"select v.idVale as ""idVale"", coalesce(v.identificador, '') || '-' || v.consecutivo as consecutivo, (@origenes::text[])[v.origen + 1] as origen, v.consecutivoOrigen as ""consecutivoOrigen"",
                    coalesce(v.concepto, '') as concepto, v.montoVale as monto, (@estatus::text[])[v.estatus + 1] as estatus, coalesce(v.comentarioEstatus, '') as ""comentarioEstatus"",
                    coalesce(s.descripcion, '') as ""sucursalEstatus"", v.fechaCreacion as ""fechaCreacion"", v.fechaModificacion as ""fechaModificacion""
                from vale v left join sucursal s on s.idSucursal = v.idSucursalEstatus
                where v.idSucursal = @idSucursal and case when @texto <> '' then v.consecutivo = @folio or upper(coalesce(v.identificador, '') || '-' || v.consecutivo) = upper(@texto)
                      else v.fechaCreacion >= @inicio and v.fechaCreacion < @fin and (@idElemento = 0 or v.idOrigen = @idElemento) end
                order by v.consecutivo",
                new { folio, texto = reporteDTO.folio ?? "", idSucursal = sucursal(reporteDTO), reporteDTO.idElemento, inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), origenes = nombres<OrigenMovimientoFinanciero>(), estatus = nombres<EstatusMovimientoFinanciero>() });
        }

        /// <summary>The customer's credit movements since the date.</summary>
        public ReporteDTO buscarSaldoClienteCredito(ReporteDTO reporteDTO)
        {
            // Only a start date is applied, so every movement of the credit from fechaInicio
            // onwards is listed. They come in creation order with the id breaking ties, so the
            // balances read top to bottom.
            return reporte(reporteDTO, @"select m.idMovimientoCredito as ""idMovimientoCredito"", m.idCredito as ""idCredito"", m.fechaCreacion as ""fechaCreacion"",
                    m.fechaOrigen as ""fechaOrigen"", m.folio, m.idRemision as ""idRemision"", m.tipo, m.origen, coalesce(m.comentarios, '') as comentarios,
                    m.montoInicial as ""montoInicial"", m.monto, m.montoFinal as ""montoFinal"", m.procesado, m.fechaProceso as ""fechaProceso"",
                    m.idSucursal as ""idSucursal"", m.idSucursalProceso as ""idSucursalPago"", coalesce(s.descripcion, '') as sucursal,
                    coalesce(sp.descripcion, '') as ""sucursalPago"", m.usuarioCreacion as ""usuarioCreacion""
                from movimientosCredito m left join sucursal s on s.idSucursal = m.idSucursal left join sucursal sp on sp.idSucursal = m.idSucursalProceso
                where m.idCredito = @idCredito and m.fechaCreacion >= @inicio order by m.fechaCreacion, m.idMovimientoCredito",
                new { reporteDTO.idCredito, inicio = reporteDTO.fechaInicio.Date });
        }

        /// <summary>The customer's incidents, only the generated (pending) ones when soloGeneradas.</summary>
        public ReporteDTO reporteIncidenciasCliente(ReporteDTO reporteDTO)
        {
            // The status is returned as its stored number; soloGeneradas keeps those with estatus
            // 0.
            return reporte(reporteDTO, @"select i.idIncidenciaCliente as ""idIncidenciaCliente"", (@tipos::text[])[i.tipo + 1] as tipo, i.monto, i.estatus
                from incidenciacliente i where i.idCliente = @idCliente and (not @soloGeneradas or i.estatus = 0) order by i.idIncidenciaCliente",
                new { reporteDTO.idCliente, reporteDTO.soloGeneradas, tipos = nombres<TipoIncidenciaCliente>() });
        }

        #endregion

        #region Logística y desempeño

        /// <summary>
        /// Base query of the remisión trips, with string.Format taking the customer expression as
        /// {0}. Callers append further and-conditions, so it must end inside its where clause. A
        /// null or single trip number shows as trip 1. The three step times and the total are
        /// PostgreSQL intervals between the shipment's timestamps, null when either end is missing
        /// or the trip has no shipment row. Kilometres default to 0, and peso sums the trip's
        /// shipped products.
        /// </summary>
        private const string FLUJO = @"
            select f.idRemision as ""idElemento"", r.idSucursal as ""idSucursalOrigen"", r.consecutivo, case when f.numeroViaje > 1 then f.numeroViaje else 1 end as viaje,
                coalesce({0}, '') as cliente, r.fechaEntrega as ""fechaEntrega"", (@flujos::text[])[f.estatus + 1] as estatus, coalesce(r.usuarioCreacion, '') as usuario,
                e.fechaCargado - e.fechaProceso as ""procesoCargando"", e.fechaEnRuta - e.fechaCargado as ""cargandoRuta"", e.fechaEntregado - e.fechaEnRuta as ""rutaEntregado"",
                e.fechaEntregado - e.fechaProceso as ""tTotal"", coalesce(e.kmInicial, 0) as ""kmInicial"", coalesce(e.kmFinal, 0) as ""kmFinal"",
                coalesce((select sum(pe.peso) from productoEnvio pe where pe.tipoElemento = f.tipoElemento and pe.idElemento = f.idRemision and pe.numeroViaje = f.numeroViaje), 0) as peso
            from flujoRemision f join remision r on r.idRemision = f.idRemision
            left join cliente c on c.idCliente = r.idCliente left join persona p on p.idPersona = c.idPersona
            left join envio e on e.idRemision = f.idRemision and e.numeroViaje = f.numeroViaje
            where f.tipoElemento = @tipoRemision";

        /// <summary>
        /// The trips behind a chart bar: the day's remisiones or traspasos, or fronts of a branch, delivered, pending or
        /// cancelled ones; from the general report (vieneDeReporte) the range's trips of every status, orders and fronts
        /// together unless only fronts, traspasos or everything is asked for.
        /// </summary>
        public DataTable informacionPendientesEntregados(ReporteDTO reporteDTO)
        {
            string[] filtroUsuarios = usuarios(reporteDTO);
            // A chart bar covers the day of fechaInicio, while the general report covers the range
            // to fechaFin. A remisión trip passes when it is local or a front as asked, with both
            // kinds from the report unless only fronts are asked, and every kind with esTodos.
            // Fronts belong to the user's branch as receiver with frentesRecibidos, otherwise as
            // sender. A non-zero idSucursalOrigen matches the sending or the front branch. Status:
            // all from the report, else cancelled flows with esCancelados, else uncancelled trips
            // whose delivered state equals esEntregados. Traspasos join only for esTraspaso or
            // esTodos, never with fronts. Rows sort by folio, then trip.
            DataTable informacion = tabla(string.Format(FLUJO, CLIENTE) + @"
                and not @esTraspaso and r.fechaEntrega >= @inicio and r.fechaEntrega < @fin
                and (@esTodos or r.esFrente = @esFrentes or (@todosEstatus and not @esFrentes))
                and (not @esFrentes or case when @frentesRecibidos then f.idSucursalFrente = @idSucursal else r.idSucursal = @idSucursal end)
                and (@esFrentes or r.idSucursal = @idSucursal)
                and (@idSucursalOrigen = 0 or r.idSucursal = @idSucursalOrigen or f.idSucursalFrente = @idSucursalOrigen)
                and (@todosEstatus or case when @esCancelados then f.estatus = any(@cancelados) else f.estatus <> all(@cancelados) and (f.estatus = @entregado) = @esEntregados end)
                and (cardinality(@usuarios) = 0 or r.usuarioCreacion = any(@usuarios))
                union all
                select t.idTraspaso, t.idSucursalOrigen, t.consecutivo, f.numeroViaje, coalesce(s.descripcion, ''), t.fechaCreacion, (@flujos::text[])[f.estatus + 1], '',
                    null, null, null, null, 0, 0, coalesce((select sum(pt.peso) from productoTraspaso pt where pt.idTraspaso = t.idTraspaso), 0)
                from flujoRemision f join traspaso t on t.idTraspaso = f.idRemision left join sucursal s on s.idSucursal = t.idSucursalDestino
                where f.tipoElemento = @tipoTraspaso and (@esTraspaso or @esTodos) and not @esFrentes and t.idSucursalOrigen = @idSucursal
                    and t.fechaCreacion >= @inicio and t.fechaCreacion < @fin
                    and (@todosEstatus or case when @esCancelados then f.estatus = any(@cancelados) else f.estatus <> all(@cancelados) and (f.estatus = @entregado) = @esEntregados end)
                order by 3, 4",
                new
                {
                    reporteDTO.esTraspaso, reporteDTO.esTodos, reporteDTO.esFrentes, reporteDTO.frentesRecibidos, reporteDTO.esCancelados, reporteDTO.esEntregados,
                    reporteDTO.idSucursalOrigen, idSucursal = sucursal(reporteDTO), usuarios = filtroUsuarios, todosEstatus = reporteDTO.vieneDeReporte,
                    inicio = reporteDTO.fechaInicio.Date, fin = reporteDTO.vieneDeReporte ? fin(reporteDTO) : reporteDTO.fechaInicio.Date.AddDays(1),
                    flujos = nombres<FlujoPedido>(), tipoRemision = (int)TipoElemento.REMISION, tipoTraspaso = (int)TipoElemento.TRASPASO,
                    cancelados = new[] { (int)FlujoPedido.CANCELADO, (int)FlujoPedido.Cancelada }, entregado = (int)FlujoPedido.ENTREGADO
                });
            // Keying rows by element and trip lets callers look one up with Rows.Find. Setting the
            // key throws if two rows already share that pair.
            informacion.PrimaryKey = new[] { informacion.Columns["idElemento"], informacion.Columns["viaje"] };
            return informacion;
        }

        /// <summary>
        /// The chart of pending, delivered and cancelled orders by delivery day: "LOCALES" holds the branch's own
        /// remisiones (tipo 0) and traspasos (tipo 1), "FRENTES" the fronts sent (or received) by branch.
        /// </summary>
        public Dictionary<string, DataTable> graficaPedidosLocalesFrentes(ReporteDTO reporteDTO)
        {
            // One parameter object serves both charts, so the branch, range and user filter are
            // identical in them. Counts are of trips, since each flujoRemision row is one trip.
            var valores = new
            {
                idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), usuarios = usuarios(reporteDTO),
                reporteDTO.frentesRecibidos, tipoRemision = (int)TipoElemento.REMISION, tipoTraspaso = (int)TipoElemento.TRASPASO,
                entregado = (int)FlujoPedido.ENTREGADO, cancelados = new[] { (int)FlujoPedido.CANCELADO, (int)FlujoPedido.Cancelada }
            };
            // Buckets every trip by its flow status: the flow's own cancelled statuses (not the
            // sales statuses of CANCELADOS), then ENTREGADO, and everything else as pending.
            const string ESTATUS = "case when f.estatus = any(@cancelados) then 'CANCELADOS' when f.estatus = @entregado then 'ENTREGADOS' else 'PENDIENTES' end";
            // LOCALES groups by day text and bucket, with tipo 0 for local remisiones and 1 for
            // traspasos; traspasos are counted only without a user filter, since no user of theirs
            // is read here. FRENTES groups by day, other branch and bucket. The other branch is
            // the receiving one for fronts sent and the sending one with frentesRecibidos. Days
            // are 'YYYY-MM-DD' text, so they sort in date order.
            return new Dictionary<string, DataTable>
            {
                ["LOCALES"] = tabla($@"select to_char(r.fechaEntrega, 'YYYY-MM-DD') as ""fechaEntrega"", count(*) as cuantos, {ESTATUS} as estatus, 0 as tipo
                    from flujoRemision f join remision r on r.idRemision = f.idRemision
                    where f.tipoElemento = @tipoRemision and not r.esFrente and r.idSucursal = @idSucursal
                        and r.fechaEntrega >= @inicio and r.fechaEntrega < @fin and (cardinality(@usuarios) = 0 or r.usuarioCreacion = any(@usuarios))
                    group by 1, 3
                    union all
                    select to_char(t.fechaCreacion, 'YYYY-MM-DD'), count(*), {ESTATUS}, 1
                    from flujoRemision f join traspaso t on t.idTraspaso = f.idRemision
                    where f.tipoElemento = @tipoTraspaso and t.idSucursalOrigen = @idSucursal
                        and t.fechaCreacion >= @inicio and t.fechaCreacion < @fin and cardinality(@usuarios) = 0
                    group by 1, 3 order by 1, 4, 3", valores),
                ["FRENTES"] = tabla($@"select to_char(r.fechaEntrega, 'YYYY-MM-DD') as ""fechaEntrega"", coalesce(s.abreviatura, '') as abreviatura, {ESTATUS} as estatus, count(*) as cuantos
                    from flujoRemision f join remision r on r.idRemision = f.idRemision
                    left join sucursal s on s.idSucursal = case when @frentesRecibidos then r.idSucursal else f.idSucursalFrente end
                    where f.tipoElemento = @tipoRemision and r.esFrente
                        and case when @frentesRecibidos then f.idSucursalFrente = @idSucursal else r.idSucursal = @idSucursal end
                        and r.fechaEntrega >= @inicio and r.fechaEntrega < @fin and (cardinality(@usuarios) = 0 or r.usuarioCreacion = any(@usuarios))
                    group by 1, 2, 3 order by 1, 2", valores)
            };
        }

        /// <summary>The users who loaded or delivered shipments in the range, after "TODOS".</summary>
        public List<string> obtenerUsuariosLogistica(ReporteDTO reporteDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // union removes duplicates, so a user who both loaded and delivered appears once.
                // Shipments of every branch are read.
                var lista = conexion.Query<string>(@"select usuario from (
                        select usuarioCargado as usuario from envio where fechaCargado >= @inicio and fechaCargado < @fin
                        union select usuarioEntregado from envio where fechaEntregado >= @inicio and fechaEntregado < @fin) u
                    where usuario is not null order by usuario", new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) }).ToList();
                // usuarios() strips this entry, so choosing it turns the user filter off in the
                // charts.
                lista.Insert(0, "TODOS");
                return lista;
            }
        }

        /// <summary>Shipments loaded (accion 0) and delivered (accion 1) per user and day at the branch.</summary>
        public ReporteDTO graficaLogistica(ReporteDTO reporteDTO)
        {
            // Each shipment yields a loaded row and a delivered row; a missing timestamp or user
            // drops that row, since null fails both tests. Days are DD/MM/YYYY text, so the groups
            // are sorted by their earliest moment rather than by that text. Branch 0 reads every
            // branch.
            return reporte(reporteDTO, @"select usuario, fecha, accion, count(*) as cuantos from (
                    select usuarioCargado as usuario, to_char(fechaCargado, 'DD/MM/YYYY') as fecha, fechaCargado as momento, 0 as accion, idSucursalOrigen from envio
                    union all
                    select usuarioEntregado, to_char(fechaEntregado, 'DD/MM/YYYY'), fechaEntregado, 1, idSucursalOrigen from envio) e
                where usuario is not null and momento >= @inicio and momento < @fin and (@idSucursal = 0 or idSucursalOrigen = @idSucursal)
                    and (cardinality(@usuarios) = 0 or usuario = any(@usuarios))
                group by usuario, fecha, accion order by min(momento), usuario, accion",
                new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), idSucursal = sucursal(reporteDTO), usuarios = usuarios(reporteDTO) });
        }

        /// <summary>The users who created remisiones in the range.</summary>
        public List<string> obtenerUsuariosDesempenio(ReporteDTO reporteDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only numbered remisiones count; distinct gives each user once, sorted by name,
                // across every branch.
                return conexion.Query<string>(@"select distinct usuarioCreacion from remision where usuarioCreacion is not null and consecutivo > 0
                    and fechaCreacion >= @inicio and fechaCreacion < @fin order by 1", new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) }).ToList();
            }
        }

        /// <summary>Each user's remisiones per day: cancelled (estatus 0) and in force (estatus 1), with count and amount.</summary>
        public ReporteDTO reporteDesempenio(ReporteDTO reporteDTO)
        {
            // Groups per user, day and cancelled-or-not. The date is also grouped as a date so
            // rows can be ordered chronologically, since the DD/MM/YYYY text would sort by day of
            // month. Every branch is included.
            return reporte(reporteDTO, @"select r.usuarioCreacion as ""usuarioCreacion"", to_char(r.fechaCreacion, 'DD/MM/YYYY') as fecha,
                    case when r.estatus = any(@cancelados) then 0 else 1 end as estatus, sum(r.total) as total, count(*) as cuantos
                from remision r where r.consecutivo > 0 and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin
                    and (cardinality(@usuarios) = 0 or r.usuarioCreacion = any(@usuarios))
                group by 1, 2, 3, r.fechaCreacion::date order by r.fechaCreacion::date, 1, 3",
                new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), usuarios = usuarios(reporteDTO), cancelados = CANCELADOS });
        }

        /// <summary>The remisiones in force per sales channel and day, with count and amount.</summary>
        public ReporteDTO graficaCanales(ReporteDTO reporteDTO)
        {
            // A channel number beyond the names array, or on a gap in it, shows as its number
            // because the lookup gives null. For example, canal 9 with fewer names shows "9".
            // Every branch is included.
            return reporte(reporteDTO, @"select coalesce((@canales::text[])[r.canal + 1], r.canal::text) as canal, r.canal as ""canalConsecutivo"",
                    to_char(r.fechaCreacion, 'DD/MM/YYYY') as fecha, count(*) as cuantos, sum(r.total) as total
                from remision r where r.consecutivo > 0 and r.estatus <> all(@cancelados) and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin
                    and (cardinality(@usuarios) = 0 or r.usuarioCreacion = any(@usuarios))
                group by r.canal, 3, r.fechaCreacion::date order by r.fechaCreacion::date, r.canal",
                new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), usuarios = usuarios(reporteDTO), cancelados = CANCELADOS, canales = nombres<CanalVenta>() });
        }

        /// <summary>
        /// Orders (operacion 0-2) or fronts (3-5) in force per day of the last seven days, per week of the
        /// last four weeks or per month of the last six months.
        /// </summary>
        public ReporteDTO reporteGraficas(ReporteDTO reporteDTO)
        {
            // operacion 0 and 3 group by day, 1 and 4 by week, and 2 and 5 by month; 3 to 5 select
            // fronts.
            int periodo = reporteDTO.operacion % 3;
            DateTime hoy = DateTime.Today;
            // Day mode starts six days back, so seven days counting today; week mode starts 27
            // days back. Month mode starts on the first day of the month five months back: on 18
            // July, AddMonths(-5) gives 18 February and AddDays(1 - 18) gives 1 February. There is
            // no upper bound. PostgreSQL's date_trunc('week') starts weeks on Monday, so the first
            // week can be partial. The label is the period's truncated start as DD/MM/YYYY.
            return reporte(reporteDTO, @"select to_char(date_trunc(@unidad, r.fechaCreacion), 'DD/MM/YYYY') as periodo, count(*) as cuantos, sum(r.total) as total
                from remision r where r.consecutivo > 0 and r.estatus <> all(@cancelados) and r.idSucursal = @idSucursal and r.esFrente = @frentes
                    and r.fechaCreacion >= @inicio and @operacion >= 0
                group by date_trunc(@unidad, r.fechaCreacion) order by date_trunc(@unidad, r.fechaCreacion)",
                new
                {
                    unidad = new[] { "day", "week", "month" }[periodo], inicio = new[] { hoy.AddDays(-6), hoy.AddDays(-27), hoy.AddMonths(-5).AddDays(1 - hoy.Day) }[periodo],
                    frentes = reporteDTO.operacion >= 3, reporteDTO.operacion, idSucursal = sucursal(reporteDTO), cancelados = CANCELADOS
                });
        }

        /// <summary>The branch's shipments of the range with each step's time and user.</summary>
        public ReporteDTO reporteSeguimientoEnvio(ReporteDTO reporteDTO)
        {
            // The driver's name reuses CLIENTE with its p. alias rewritten to pc., the person
            // joined through the shipment's employee. Customer and driver come from separate
            // joins, so both names fit one row. Status names come from FlujoPedido.
            return reporte(reporteDTO, $@"select e.consecutivo as envio, r.consecutivo as remision, e.numeroViaje as viaje, coalesce({CLIENTE}, '') as cliente,
                    (@flujos::text[])[e.estatus + 1] as estatus, e.fechaCreacion as creado, e.fechaImpreso as impreso, e.fechaProceso as proceso,
                    e.fechaCargado as cargado, e.fechaEnRuta as ""enRuta"", e.fechaEntregado as entregado, coalesce({CLIENTE.Replace("p.", "pc.")}, '') as chofer, e.total
                from envio e left join remision r on r.idRemision = e.idRemision left join cliente c on c.idCliente = r.idCliente
                left join persona p on p.idPersona = c.idPersona left join empleado em on em.idEmpleado = e.idChofer left join persona pc on pc.idPersona = em.idPersona
                where e.idSucursalOrigen = @idSucursal and e.fechaCreacion >= @inicio and e.fechaCreacion < @fin order by e.consecutivo",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), flujos = nombres<FlujoPedido>() });
        }

        /// <summary>The branch's shipments delivered in the range, by driver.</summary>
        public ReporteDTO reportePedidosChofer(ReporteDTO reporteDTO)
        {
            // Shipments without a driver, or whose driver's name is null, group under SIN CHOFER.
            // order by 1 sorts by that name, then by delivery time.
            return reporte(reporteDTO, $@"select coalesce({CLIENTE.Replace("p.", "pc.")}, 'SIN CHOFER') as chofer, e.consecutivo as envio, r.consecutivo as remision,
                    e.numeroViaje as viaje, coalesce({CLIENTE}, '') as cliente, e.fechaEntregado as entregado, e.kmInicial as ""kmInicial"", e.kmFinal as ""kmFinal"", e.total
                from envio e left join remision r on r.idRemision = e.idRemision left join cliente c on c.idCliente = r.idCliente
                left join persona p on p.idPersona = c.idPersona left join empleado em on em.idEmpleado = e.idChofer left join persona pc on pc.idPersona = em.idPersona
                where e.idSucursalOrigen = @idSucursal and e.fechaEntregado >= @inicio and e.fechaEntregado < @fin order by 1, e.fechaEntregado",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>Deliveries per driver and day at the branch.</summary>
        public ReporteDTO reporteEntregasChofer(ReporteDTO reporteDTO)
        {
            // Groups by driver id (0 without a driver), name, delivery day and the user who marked
            // the delivery, so one driver on one day appears once per such user. elemento is the
            // fixed text REMISION.
            return reporte(reporteDTO, $@"select coalesce(e.idChofer, 0) as ""idChofer"", coalesce({CLIENTE.Replace("p.", "pc.")}, 'SIN CHOFER') as chofer,
                    e.fechaEntregado::date as fecha, 'REMISION' as elemento, count(*) as cuantos, coalesce(e.usuarioEntregado, '') as ""usuarioEntregado""
                from envio e left join empleado em on em.idEmpleado = e.idChofer left join persona pc on pc.idPersona = em.idPersona
                where e.idSucursalOrigen = @idSucursal and e.fechaEntregado >= @inicio and e.fechaEntregado < @fin
                group by 1, 2, 3, e.usuarioEntregado order by 3, 2",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>The fronts the branch sent in the range with the receiving branch and trip status.</summary>
        public ReporteDTO reporteFrentes(ReporteDTO reporteDTO)
        {
            // One row per trip of each front, with the front column giving the receiving branch's
            // abbreviation.
            return reporte(reporteDTO, $@"select r.consecutivo, f.numeroViaje as viaje, r.fechaCreacion as ""fechaCreacion"", r.fechaEntrega as ""fechaEntrega"",
                    coalesce({CLIENTE}, '') as cliente, coalesce(s.abreviatura, '') as frente, (@flujos::text[])[f.estatus + 1] as estatus, r.total
                from remision r join flujoRemision f on f.tipoElemento = @tipoRemision and f.idRemision = r.idRemision
                left join sucursal s on s.idSucursal = f.idSucursalFrente left join cliente c on c.idCliente = r.idCliente left join persona p on p.idPersona = c.idPersona
                where r.esFrente and r.idSucursal = @idSucursal and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin order by r.consecutivo, f.numeroViaje",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), flujos = nombres<FlujoPedido>(), tipoRemision = (int)TipoElemento.REMISION });
        }

        /// <summary>The red folio sheets registered in the range, or those of one element's folio; the element's folio reads "R-15" ("T-" for traspasos).</summary>
        public ReporteDTO reporteFolioRojo(ReporteDTO reporteDTO)
        {
            // A consecutivo above 0 selects every sheet of elements with that folio regardless of
            // date; otherwise the sheets registered in the range. The prefix is T- only for
            // Elemento.TRASPASOS, so traspaso 15 reads "T-15" and any other element "R-15". There
            // is no branch filter.
            return reporte(reporteDTO, @"select f.idFolioRojo as ""idFolioRojo"", f.idElemento as ""idElemento"", (@elementos::text[])[f.elemento + 1] as elemento,
                    case when f.elemento = @traspasos then 'T-' else 'R-' end || f.consecutivoElemento as ""consecutivoElemento"", f.consecutivo, f.folioRojo as ""folioRojo"", coalesce(f.comentarios, '') as comentarios,
                    coalesce(f.usuarioCaptura, '') as ""usuarioCaptura"", f.fechaCaptura as ""fechaCaptura""
                from folioRojo f where case when @consecutivo > 0 then f.consecutivoElemento = @consecutivo else f.fechaCreacion >= @inicio and f.fechaCreacion < @fin end
                order by f.consecutivoElemento, f.consecutivo",
                new { reporteDTO.consecutivo, inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), elementos = nombres<Elemento>(), traspasos = (int)Elemento.TRASPASOS });
        }

        #endregion

        #region Metas

        /// <summary>The areas whose goals the user may see: those of the user's employee, or all when atiende is empty.</summary>
        public List<CatalogoGenerico> reporteAreasMetas(string atiende, TipoRelacion tipoRelacion)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only areas with estatus 0 are listed. A username maps to its employee's areas,
                // so a user without an employee or areas gets an empty list; a null atiende counts
                // as empty.
                return conexion.Query<CatalogoGenerico>(@"select a.idArea as ""idCatalogoGenerico"", a.descripcion from area a
                    where a.estatus = 0 and (@atiende = '' or a.idArea in (select ea.idArea from empleadoarea ea join usuario u on u.idEmpleado = ea.idEmpleado where u.username = @atiende))
                    order by a.descripcion", new { atiende = atiende ?? "" }).ToList();
            }
        }

        /// <summary>Each user of the area with the remisiones (express only when esExpress) of the range against the goal.</summary>
        public ReporteDTO reporteMetas(ReporteDTO reporteDTO)
        {
            // Starts from the area's goal rows, so a user with no matching remisión still shows
            // with count 0 and total 0 (coalesce on the empty sum). The remisión filters sit in
            // the join's on clause, which keeps that row; moving them to where would drop users
            // without sales. idElemento holds the area id, and rows sort by total, highest first.
            return reporte(reporteDTO, @"select m.username as ""usuarioCreacion"", count(r.idRemision) as cuantos, coalesce(sum(r.total), 0) as total,
                    case when @esExpress then m.metaExpress else m.meta end as meta
                from metaArea m left join remision r on r.usuarioCreacion = m.username and r.consecutivo > 0 and r.estatus <> all(@cancelados)
                    and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin and (not @esExpress or r.envioExpress)
                where m.idArea = @idElemento group by m.username, m.meta, m.metaExpress order by total desc",
                new { reporteDTO.esExpress, reporteDTO.idElemento, inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), cancelados = CANCELADOS });
        }

        #endregion

        #region Inventario y catálogos

        /// <summary>
        /// Shared from-and-where tail: callers write the select list ending in a space, then append
        /// order by or extra and-conditions. A location id of 0 or below takes every location;
        /// otherwise the product's location must start with that location's key. An id with no
        /// ubicacion row gives a null pattern that matches nothing. Only products with estatus 0
        /// and a row at the branch appear.
        /// </summary>
        private const string PRODUCTOS_UBICACION = @"from producto pr join productosucursal ps on ps.idProducto = pr.idProducto and ps.idSucursal = @idSucursal
            where pr.estatus = 0 and (@idUbicacion <= 0 or ps.ubicacion like (select claveUbicacion from ubicacion where idUbicacion = @idUbicacion) || '%')";

        /// <summary>The branch's products (of one location, or all with -1) with price and stock.</summary>
        public ReporteDTO reporteProductos(ReporteDTO reporteDTO)
        {
            // The quoted upper-case aliases become the sheet headers as written.
            return reporte(reporteDTO, @"select pr.codigoInterno as ""CODIGO"", pr.descripcion as ""DESCRIPCION"", ps.ubicacion as ""UBICACION"",
                    pr.precioVenta as ""PRECIO VENTA"", ps.existencia as ""EXISTENCIA"" " + PRODUCTOS_UBICACION + " order by pr.codigoInterno",
                new { idSucursal = sucursal(reporteDTO), reporteDTO.idUbicacion });
        }

        /// <summary>The price sheet of the branch's products, to be filled in and loaded back.</summary>
        public ReporteDTO reporteProductosActualizarPrecios(ReporteDTO reporteDTO)
        {
            // Returns the product id with both prices, so the edited sheet can be matched back by
            // id.
            return reporte(reporteDTO, @"select pr.idProducto as ""idProducto"", pr.codigoInterno as ""codigoInterno"", pr.descripcion,
                    pr.precioCompra as ""precioCompra"", pr.precioVenta as ""precioVenta"" " + PRODUCTOS_UBICACION + " order by pr.codigoInterno",
                new { idSucursal = sucursal(reporteDTO), reporteDTO.idUbicacion });
        }

        /// <summary>The value of the branch's stock at purchase price.</summary>
        public ReporteDTO reporteValorInventario(ReporteDTO reporteDTO)
        {
            // Adds a positive-stock condition to the shared where. VALOR is stock times purchase
            // price; for example, 12 units at 35.50 give 426.00.
            return reporte(reporteDTO, @"select pr.codigoInterno as ""CODIGO"", pr.descripcion as ""DESCRIPCION"", ps.existencia as ""EXISTENCIA"",
                    pr.precioCompra as ""PRECIO COMPRA"", ps.existencia * pr.precioCompra as ""VALOR"" " + PRODUCTOS_UBICACION + " and ps.existencia > 0 order by pr.codigoInterno",
                new { idSucursal = sucursal(reporteDTO), reporteDTO.idUbicacion });
        }

        /// <summary>The branch's products with negative stock.</summary>
        public ReporteDTO inventarioNegativo(ReporteDTO reporteDTO)
        {
            // Lists every product row of the branch with stock below 0, most negative first.
            // Unlike the location reports, it has no product status condition.
            return reporte(reporteDTO, @"select pr.codigoInterno as ""codigoInterno"", pr.descripcion, ps.existencia
                from producto pr join productosucursal ps on ps.idProducto = pr.idProducto
                where ps.idSucursal = @idSucursal and ps.existencia < 0 order by ps.existencia", new { idSucursal = sucursal(reporteDTO) });
        }

        /// <summary>Today's stock of each of the branch's products.</summary>
        public DataTable reporteHistorialInventario(ReporteDTO reporteDTO)
        {
            // Returns the table directly instead of through the DTO. fecha repeats fechaFin's date
            // on every row, while cantidad is the stock stored now.
            return tabla(@"select @fecha as fecha, pr.codigoInterno as ""codigoInterno"", pr.descripcion, ps.existencia as cantidad
                from producto pr join productosucursal ps on ps.idProducto = pr.idProducto where ps.idSucursal = @idSucursal order by pr.codigoInterno",
                new { idSucursal = sucursal(reporteDTO), fecha = reporteDTO.fechaFin.Date });
        }

        /// <summary>The products sold by reference to another (sold in units of the referenced product).</summary>
        public ReporteDTO reporteReferenciados(ReporteDTO reporteDTO)
        {
            // The inner join keeps only products whose reference exists. The stock shown is the
            // referenced product's at the branch, 0 when it has no row there.
            return reporte(reporteDTO, @"select pr.codigoInterno as ""CODIGO"", pr.descripcion as ""DESCRIPCION"", ref.codigoInterno as ""REFERENCIA"",
                    ref.descripcion as ""DESCRIPCION REFERENCIA"", pr.cantidadVenta as ""CANTIDAD VENTA"", coalesce(ps.existencia, 0) as ""EXISTENCIA REFERENCIA""
                from producto pr join producto ref on ref.idProducto = pr.idProductoReferencia
                left join productosucursal ps on ps.idProducto = ref.idProducto and ps.idSucursal = @idSucursal
                where pr.estatus = 0 order by pr.codigoInterno", new { idSucursal = sucursal(reporteDTO) });
        }

        /// <summary>Referenced products that are wrong: the reference is missing, inactive, itself referenced, or the sale quantity is not positive.</summary>
        public ReporteDTO reporteReferenciadosMal(ReporteDTO reporteDTO)
        {
            // The case names the first problem found in this order, so a reference that is
            // inactive and has a sale quantity of 0 reports REFERENCIA INACTIVA. The query has no
            // parameters and covers every branch.
            return reporte(reporteDTO, @"select pr.codigoInterno as ""CODIGO"", pr.descripcion as ""DESCRIPCION"", coalesce(ref.codigoInterno, '') as ""REFERENCIA"",
                    pr.cantidadVenta as ""CANTIDAD VENTA"",
                    case when ref.idProducto is null then 'REFERENCIA INEXISTENTE' when ref.estatus <> 0 then 'REFERENCIA INACTIVA'
                         when ref.idProductoReferencia is not null then 'REFERENCIA REFERENCIADA' else 'CANTIDAD DE VENTA INVALIDA' end as ""PROBLEMA""
                from producto pr left join producto ref on ref.idProducto = pr.idProductoReferencia
                where pr.estatus = 0 and pr.idProductoReferencia is not null
                    and (ref.idProducto is null or ref.estatus <> 0 or ref.idProductoReferencia is not null or pr.cantidadVenta <= 0)
                order by pr.codigoInterno");
        }

        /// <summary>The A and B products of a classification run at the branch, with their share of units sold.</summary>
        public ReporteDTO reporteProductoAyB(ReporteDTO reporteDTO)
        {
            // The percentages are of the A and B total only, since the window sums run over the
            // filtered rows. The running sum follows the output order: sold units descending, with
            // the code breaking ties. Example: 50, 30 and 20 units give 50, 30 and 20 %, and 50,
            // 80 and 100 % cumulative. nullif turns a zero total into null instead of a division
            // error.
            return reporte(reporteDTO, @"select codigoInterno as ""CODIGO"", descripcion as ""DESCRIPCION"", clasificacion as ""CLASIFICACION"", existencia as ""EXISTENCIA"",
                    ""cantidadVendida"", round((100 * ""cantidadVendida"" / nullif(sum(""cantidadVendida"") over (), 0))::numeric, 2) as porcentaje,
                    round((100 * sum(""cantidadVendida"") over (order by ""cantidadVendida"" desc, codigoInterno) / nullif(sum(""cantidadVendida"") over (), 0))::numeric, 2) as ""porcentajeAcumulado""
                from (select codigoInterno, descripcion, clasificacion, existencia, cantidadVendida as ""cantidadVendida"" from clasificacionProducto
                      where idCalendarioClasificacion = @idCalendarioClasificacion and idSucursal = @idSucursal and clasificacion in ('A', 'B')) c
                order by ""cantidadVendida"" desc, codigoInterno",
                new { reporteDTO.idCalendarioClasificacion, idSucursal = sucursal(reporteDTO) });
        }

        /// <summary>
        /// The minimum and maximum stock of the classified products: the daily sale over the run's days, times the
        /// supplier's delivery days plus safety days (minimum) and plus the review cycle (maximum).
        /// </summary>
        public ReporteDTO reporteMaximosMinimos(ReporteDTO reporteDTO)
        {
            // The run's days are the calendar's fechaFin minus fechaInicio, at least 1. Example:
            // 180 units over a 180-day run average 1 a day, so the minimum is ceil(1 × (7 + 3)) =
            // 10 and the maximum ceil(1 × (7 + 3 + 7)) = 17. Every classification is listed, with
            // purchases restricted except for A and B; the % column is of the total over all
            // classes.
            return reporte(reporteDTO, @"select c.codigoInterno as ""CODIGO"", c.descripcion as ""DESCRIPCION"", c.clasificacion as ""CLASIFICACION"",
                    case when c.clasificacion in ('A', 'B') then 'NO' else 'SI' end as ""RESTRICCION DE COMPRA"",
                    c.cantidadVendida as ""VENTAS EN UNIDADES DE LOS ULTIMOS 6 MESES"",
                    round((100 * c.cantidadVendida / nullif(sum(c.cantidadVendida) over (), 0))::numeric, 2) as ""% "",
                    round((c.cantidadVendida / greatest(k.fechaFin::date - k.fechaInicio::date, 1))::numeric, 2) as ""PROM VENTA DIARIA (U.C.)"",
                    7 as ""DIAS DE ENTREGA DEL PROVEEDOR"", 3 as ""DIAS DE SEGURIDAD"", 7 as ""CICLO DE REVISION"",
                    ceil(c.cantidadVendida / greatest(k.fechaFin::date - k.fechaInicio::date, 1) * (7 + 3)) as ""INVENTARIO MINIMO"",
                    ceil(c.cantidadVendida / greatest(k.fechaFin::date - k.fechaInicio::date, 1) * (7 + 3 + 7)) as ""INVENTARIO MAXIMO"",
                    c.existencia as ""EXISTENCIA""
                from clasificacionProducto c join calendarioClasificacion k on k.idCalendarioClasificacion = c.idCalendarioClasificacion
                where c.idCalendarioClasificacion = @idCalendarioClasificacion and c.idSucursal = @idSucursal order by c.clasificacion, c.cantidadVendida desc",
                new { reporteDTO.idCalendarioClasificacion, idSucursal = sucursal(reporteDTO) });
        }

        /// <summary>The product catalogue in the layout the accounting program imports.</summary>
        public ReporteDTO reporteCatalogoContpaq()
        {
            // Lists active products only. The tax rate is multiplied by 100, so 0.16 becomes 16,
            // and a missing unit gives ''.
            return reporte(new ReporteDTO(), @"select pr.codigoInterno as ""CODIGO"", pr.descripcion as ""NOMBRE"", coalesce(u.unidad, '') as ""UNIDAD"",
                    pr.precioVenta as ""PRECIO"", pr.iva * 100 as ""IVA""
                from producto pr left join cfdiunidad u on u.idunidad = pr.idUnidad where pr.estatus = 0 order by pr.codigoInterno");
        }

        /// <summary>The price sheet of the colonias: the rows given a validacion above 0 are loaded back.</summary>
        public ReporteDTO reporteColoniaActualizarPrecios(ReporteDTO reporteDTO)
        {
            // validacion starts at 0 in every row; only active colonias are listed.
            return reporte(reporteDTO, @"select c.idColonia as ""idColonia"", c.descripcion, c.codigoPostal as ""codigoPostal"", coalesce(m.descripcion, '') as ""Municipio"",
                    c.parametro, c.flete, c.fleteDomingo as ""fleteDomingo"", 0 as validacion
                from colonia c left join municipio m on m.idMunicipio = c.idMunicipio where c.estatus = 0 order by c.descripcion");
        }

        /// <summary>A catalogue as a sheet; CLIENTES gives the customers with their contact data.</summary>
        public ReporteDTO reporteCatalogos(ReporteDTO reporteDTO)
        {
            // Only the CLIENTES catalogue has a query. For any other catalogoReporte, the
            // @catalogo = @clientes test is false and the table comes back empty with the customer
            // columns.
            return reporte(reporteDTO, $@"select c.idCliente as ""idCliente"", c.idPersona as ""idPersona"", {CLIENTE} as cliente, c.telefono, c.celular, c.correo,
                    c.recibe, c.creditoMaximo as ""creditoMaximo"", case when c.aplicaCredito then 'SI' else 'NO' end as credito, c.fechaCreacion as ""fechaCreacion""
                from cliente c join persona p on p.idPersona = c.idPersona where c.estatus = 0 and @catalogo = @clientes order by cliente",
                new { catalogo = (int)reporteDTO.catalogoReporte, clientes = (int)CatalogoReporte.CLIENTES });
        }

        /// <summary>
        /// The counting sheet of a zone: the branch's products whose location starts with the zone key (or of
        /// classification A or B), the referenced products or the others, with the stock when asked.
        /// </summary>
        public ReporteDTO reporteGenerico(Reporte reporte)
        {
            // The parameter named reporte hides the helper, hence ReporteModelo.reporte. A key of
            // A or B filters by the branch's classification and any other key by location prefix;
            // an empty key matches every non-null location. The referenced test keeps either only
            // referenced products or only plain ones. EXISTENCIA is text so it can be blank when
            // hidden, and CONTEO is an empty column for the counts. The branch comes only from
            // reporte.sucursal, 0 when missing.
            return ReporteModelo.reporte(new ReporteDTO(), @"select pr.codigoInterno as ""CODIGO"", pr.descripcion as ""DESCRIPCION"", ps.ubicacion as ""UBICACION"",
                    case when @muestraExistencia then ps.existencia::text else '' end as ""EXISTENCIA"", '' as ""CONTEO""
                from producto pr join productosucursal ps on ps.idProducto = pr.idProducto and ps.idSucursal = @idSucursal
                where pr.estatus = 0 and (pr.idProductoReferencia is not null) = @referenciados
                    and case when @clave in ('A', 'B') then ps.clasificacion = @clave else ps.ubicacion like @clave || '%' end
                order by ps.ubicacion, pr.codigoInterno",
                new { idSucursal = reporte.sucursal?.idSucursal ?? 0, clave = reporte.ubicacion?.claveUbicacion ?? "", reporte.muestraExistencia, referenciados = reporte.mostrarProductosReferenciados });
        }

        /// <summary>
        /// The branch's stock adjustments of the range (of a product, of its kardex with the referenced products,
        /// of a type and reason). operacion 1 (the chart) gives the units per day and type.
        /// </summary>
        public ReporteDTO reporteMovimientos(ReporteDTO reporteDTO)
        {
            string movimientos = @"select a.fechaCreacion as ""F. SOLICITUD"", (@tipos::text[])[a.tipo + 1] as ""TIPO"", a.consecutivo as ""CONSEC."",
                    pr.codigoInterno as ""PRODUCTO"", coalesce(a.descripcion, '') as ""DESCRIPCION"", '' as ""CLIENTE/PROVEEDOR"", a.cantidad as ""CANT."",
                    pr.precioCompra as ""COSTO"", pr.precioVenta as ""PRECIO"", coalesce(cm.descripcion, '') as ""MOTIVO"", coalesce(a.usuarioCreacion, '') as ""Usuario"",
                    '' as ""Usuario Final"", a.idAjusteAlmacen as ""idAjusteAlmacen"", a.idProducto as ""idProducto"", a.idCatalogoMovimiento as ""idCatalogoMovimiento"",
                    a.cantidadVenta as ""cantidadVenta"", a.productoReferenciado as ""productoReferenciado"", a.identificador, a.idOrigen as ""idOrigen"", a.origen,
                    a.idSucursal as ""idSucursal""
                from ajusteAlmacen a join producto pr on pr.idProducto = a.idProducto left join catalogoMovimientos cm on cm.idCatalogoMovimiento = a.idCatalogoMovimiento
                where a.idSucursal = @idSucursal and a.fechaCreacion >= @inicio and a.fechaCreacion < @fin
                    and (@idProducto <= 0 or a.idProducto = @idProducto or (@esKardex and a.productoReferenciado = @idProducto))
                    and (@tipo = @todos or a.tipo = @tipo) and (@idCatalogoMovimiento <= 0 or a.idCatalogoMovimiento = @idCatalogoMovimiento)
                order by a.fechaCreacion, a.consecutivo";
            // The chart wraps the detail query and reads its quoted column names, so renaming them
            // there breaks this query. Grouping also by the date lets rows sort by date instead of
            // by the DD/MM/YYYY text.
            if (reporteDTO.operacion == 1)
                movimientos = $@"select to_char(""F. SOLICITUD"", 'DD/MM/YYYY') as fecha, ""TIPO"" as tipo, sum(""CANT."") as cantidad from ({movimientos}) m
                    group by 1, 2, ""F. SOLICITUD""::date order by ""F. SOLICITUD""::date, 2";
            return reporte(reporteDTO, movimientos, new
            {
                idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), reporteDTO.idProducto, reporteDTO.esKardex,
                reporteDTO.tipo, todos = (int)TipoAjuste.TODOS, reporteDTO.idCatalogoMovimiento, tipos = nombres<TipoAjuste>()
            });
        }

        /// <summary>The spare parts the branch's workshop orders of the range used, one row per part and order, each a SALIDA (the type filter keeps
        /// them for SALIDA or TODOS), with the truck as counterpart.</summary>
        public ReporteDTO reporteMovimientosTaller(ReporteDTO reporteDTO)
        {
            return reporte(reporteDTO, @"select o.fechaOrden as ""F. SOLICITUD"", @salida as ""TIPO"", o.consecutivo as ""CONSEC."", rf.codigo as ""PRODUCTO"",
                    coalesce(rf.descripcion, '') as ""DESCRIPCION"", coalesce(c.codigoInterno, '') as ""CLIENTE/PROVEEDOR"", rt.cantidad as ""CANT."", 0.0 as ""COSTO"",
                    0.0 as ""PRECIO"", coalesce(o.observaciones, '') as ""MOTIVO"", coalesce(o.usuarioCreacion, '') as ""Usuario"", coalesce(o.usuarioModificacion, '') as ""Usuario Final"",
                    rt.idRefaccionEnTaller as ""idAjusteTaller"", rt.idRefaccion as ""idRefaccion"", 0 as ""idProducto"", 0 as ""idCatalogoMovimiento"",
                    rt.cantidad as ""cantidadVenta"", 0 as ""productoReferenciado"", o.consecutivo as identificador, o.idOrdenTaller as ""idOrigen"", o.tipoOrden as origen,
                    o.idSucursal as ""idSucursal""
                from refaccionEnTaller rt join ordenTaller o on o.idOrdenTaller = rt.idOrdenTaller join refaccion rf on rf.idRefaccion = rt.idRefaccion
                left join camion c on c.idCamion = o.idCamion
                where o.idSucursal = @idSucursal and o.fechaOrden >= @inicio and o.fechaOrden < @fin and (@idProducto <= 0 or rt.idRefaccion = @idProducto)
                    and @tipo in (@todos, @tipoSalida)
                order by o.fechaOrden, o.consecutivo",
                new
                {
                    idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), reporteDTO.idProducto, salida = TipoAjuste.SALIDA.ToString(),
                    reporteDTO.tipo, todos = (int)TipoAjuste.TODOS, tipoSalida = (int)TipoAjuste.SALIDA
                });
        }

        /// <summary>
        /// The purchase orders of the range (of the user's branch, or of the chosen one for donations; of a supplier, type, supply method and
        /// status, the first value of each list, Ninguna, NINGUNO or Todos, taking all) or the one with the folio, per order or per product.
        /// </summary>
        public ReporteDTO reporteOrdenes(ReporteDTO reporteDTO)
        {
            // A null orden becomes a new Orden, whose default values then drive the filters below.
            Orden orden = reporteDTO.orden ?? new Orden();
            // The per-product form gives one row per order line, with its totals at purchase and
            // sale price. The per-order form gives one row per order, with counts and totals from
            // subqueries. Both end at their from clause and take the supplier name as {0}, so the
            // joins and where appended below apply to either.
            string productos = reporteDTO.verProductos
                ? @"select o.fechaCreacion as ""Fecha"", pr.descripcion as ""Producto"", o.consecutivo as ""Orden"", (@estatus::text[])[o.estatus + 1] as ""Estatus"",
                        po.cantidad * po.precioCompra as ""TotalPrecioCompra"", po.cantidad * pr.precioVenta as ""TotalPrecioVenta"", {0} as ""Proveedor"", o.tipoOrden as ""tipoOrden""
                    from orden o join productoOrden po on po.idOrden = o.idOrden join producto pr on pr.idProducto = po.idProducto"
                : @"select o.consecutivo as ""Orden"", o.fechaCreacion as ""Fecha"", {0} as ""Proveedor"", s.descripcion as ""Sucursal"",
                        (@tiposOrden::text[])[o.tipoOrden + 1] as ""Tipo"", (@metodos::text[])[o.metodoSurtido + 1] as ""Metodo de surtido"",
                        o.usuarioCreacion as ""Usuario que crea"", coalesce(o.usuarioAutoriza, '') as ""Usuario que autoriza"", (@estatus::text[])[o.estatus + 1] as ""Estatus"",
                        (select count(*) from productoOrden po where po.idOrden = o.idOrden) as ""Productos"",
                        (select coalesce(sum(po.cantidad * po.precioCompra), 0) from productoOrden po where po.idOrden = o.idOrden) as ""TotalPrecioCompra"",
                        (select coalesce(sum(po.cantidad * pr.precioVenta), 0) from productoOrden po join producto pr on pr.idProducto = po.idProducto where po.idOrden = o.idOrden) as ""TotalPrecioVenta"",
                        o.tipoOrden as ""tipoOrden""
                    from orden o left join sucursal s on s.idSucursal = o.idSucursal";
            // A consecutivo above 0 finds that order alone and drops every other filter. Otherwise
            // a supplier, type, method or status of 0 takes all, and a branch of 0 or below takes
            // every branch. A donation uses the order's chosen branch (0 when none); every other
            // type uses the user's branch.
            return reporte(reporteDTO, string.Format(productos, CLIENTE) + @" left join proveedor pv on pv.idProveedor = o.idProveedor left join persona p on p.idPersona = pv.idPersona
                where case when @consecutivo > 0 then o.consecutivo = @consecutivo
                      else o.fechaCreacion >= @inicio and o.fechaCreacion < @fin and (@idProveedor = 0 or o.idProveedor = @idProveedor)
                           and (@idSucursal <= 0 or o.idSucursal = @idSucursal) and (@tipoOrden = 0 or o.tipoOrden = @tipoOrden)
                           and (@metodoSurtido = 0 or o.metodoSurtido = @metodoSurtido) and (@estatusOrden = 0 or o.estatus = @estatusOrden) end
                order by o.consecutivo",
                new
                {
                    orden.consecutivo, idProveedor = orden.proveedor?.idProveedor ?? 0, idSucursal = orden.tipoOrden == TipoOrden.Donacion ? orden.sucursal?.idSucursal ?? 0 : sucursal(reporteDTO), tipoOrden = (int)orden.tipoOrden,
                    metodoSurtido = (int)orden.metodoSurtido, estatusOrden = (int)orden.estatus, inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO),
                    estatus = nombres<EstatusOrden>(), tiposOrden = nombres<TipoOrden>(), metodos = nombres<MetodoSurtido>()
                });
        }

        /// <summary>
        /// The branch's internal uses of the range that the user may see, with their products when verProductos: usuariosPermisos holds "0" for
        /// the inventory's (every type but Produccion) and "1" for the workshop's (Produccion).
        /// </summary>
        public ReporteDTO reporteUsoInterno(ReporteDTO reporteDTO)
        {
            // Only the entries "0" and "1" count, becoming false and true; any other text is
            // ignored.
            bool[] deTaller = (reporteDTO.usuariosPermisos ?? new List<string>()).Where(p => p == "0" || p == "1").Select(p => p == "1").ToArray();
            // A use passes when its is-Produccion flag is among those values: ["0"] gives the
            // inventory's uses, ["1"] the workshop's, both give all, and an empty list gives none,
            // since any over an empty array is false. With verProductos each product is a row, and
            // uses without products drop out of the inner join.
            return reporte(reporteDTO, @"select u.idUsoInterno as ""idUsoInterno"", u.idSucursal as ""idSucursal"", u.consecutivo, (@tipos::text[])[u.tipo + 1] as tipo,
                    u.solicita, u.entrega, u.autoriza, coalesce(u.comentarios, '') as comentarios, (@estatus::text[])[u.estatus + 1] as estatus, u.fechaCreacion as ""fechaCreacion"", u.total" +
                (reporteDTO.verProductos ? @", pu.codigoInterno as ""codigoInterno"", pu.descripcion as ""producto"", pu.cantidad, pu.precio
                from usoInterno u join productoUsoInterno pu on pu.idUsoInterno = u.idUsoInterno" : " from usoInterno u") + @"
                where u.idSucursal = @idSucursal and u.fechaCreacion >= @inicio and u.fechaCreacion < @fin and (u.tipo = @produccion) = any(@deTaller)
                order by u.consecutivo",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), deTaller, produccion = (int)TipoUsoInterno.Produccion, tipos = nombres<TipoUsoInterno>(), estatus = nombres<EstatusEntidad>() });
        }

        #endregion

        #region Personal

        /// <summary>The branch's extra days of the range, by the day registered or, with filtroFechaCreacion (the screen's "F. Día extra"), by the day worked.</summary>
        public ReporteDTO reporteDiasExtra(ReporteDTO reporteDTO)
        {
            // The same case expression picks the date on both bounds: fechaDiaExtra with
            // filtroFechaCreacion, otherwise fechaCreacion. The payroll date shows '' until it is
            // set.
            return reporte(reporteDTO, $@"select d.idDiaExtra as ""idDiaExtra"", d.idEmpleado as ""idEmpleado"", d.idSucursal as ""idSucursal"",
                    em.codigo || ' - ' || coalesce({CLIENTE}, '') as ""empleadoStr"", d.fechaDiaExtra as ""fechaDiaExtra"", d.monto, coalesce(d.comentarios, '') as comentarios,
                    d.estatus, (@estatus::text[])[d.estatus + 1] as ""estatusStr"", coalesce(to_char(d.fechaNomina, 'DD/MM/YYYY'), '') as ""fechaNominaStr"",
                    d.fechaCreacion as ""fechaCreacion"", coalesce(d.usuarioCorte, '') as ""usuarioCorte""
                from diaExtra d join empleado em on em.idEmpleado = d.idEmpleado left join persona p on p.idPersona = em.idPersona
                where d.idSucursal = @idSucursal and case when @filtroFechaCreacion then d.fechaDiaExtra else d.fechaCreacion end >= @inicio
                    and case when @filtroFechaCreacion then d.fechaDiaExtra else d.fechaCreacion end < @fin
                order by d.fechaDiaExtra, ""empleadoStr""",
                new { idSucursal = sucursal(reporteDTO), reporteDTO.filtroFechaCreacion, inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), estatus = nombres<EstatusDiaExtra>() });
        }

        #endregion

        #region Pantallas de reporte

        /// <summary>The employees' acquisitions of goods registered at the branch in the range.</summary>
        public ReporteDTO reporteAdquisiciones(ReporteDTO reporteDTO)
        {
            // The employee text is coalesced as a whole, so an acquisition without an employee, or
            // whose name has a null part, shows ''.
            return reporte(reporteDTO, $@"select a.idAdquisicion as ""idAdquisicion"", a.consecutivo, coalesce(em.codigo || ' - ' || {CLIENTE}, '') as empleado,
                    coalesce(a.descripcionConcepto, '') as concepto, a.monto, a.periodos, coalesce(a.comentarios, '') as comentarios,
                    coalesce(a.usuarioCreacion, '') as usuario, a.fechaCreacion as fecha
                from adquisicion a left join empleado em on em.idEmpleado = a.idEmpleado left join persona p on p.idPersona = em.idPersona
                where a.idSucursal = @idSucursal and a.fechaCreacion >= @inicio and a.fechaCreacion < @fin order by a.consecutivo",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>The customers' credit movements registered at the branch in the range, with the customer's current credit.</summary>
        public ReporteDTO reporteCreditos(ReporteDTO reporteDTO)
        {
            // Uses an inner join with credito. creditoActual is the credit's present value, while
            // montoInicial and montoFinal are the movement's own.
            return reporte(reporteDTO, $@"select m.idMovimientoCredito as ""idMovimientoCredito"", coalesce({CLIENTE}, '') as cliente, m.folio,
                    (@tipos::text[])[m.tipo + 1] as tipo, m.montoInicial as ""montoInicial"", m.monto, m.montoFinal as ""montoFinal"",
                    cr.creditoActual as ""creditoActual"", coalesce(m.comentarios, '') as comentarios, coalesce(m.usuarioCreacion, '') as usuario, m.fechaCreacion as fecha
                from movimientosCredito m join credito cr on cr.idCredito = m.idCredito left join cliente c on c.idCliente = cr.idCliente
                left join persona p on p.idPersona = c.idPersona
                where m.idSucursal = @idSucursal and m.fechaCreacion >= @inicio and m.fechaCreacion < @fin order by m.fechaCreacion, m.idMovimientoCredito",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), tipos = nombres<TipoMovimientoFinanciero>() });
        }

        /// <summary>The surveys answered in the range for the branch's remisiones.</summary>
        public ReporteDTO reporteEncuestas(ReporteDTO reporteDTO)
        {
            // The branch filter is the remisión's branch; the survey's own date sets the range.
            return reporte(reporteDTO, $@"select e.idEncuesta as ""idEncuesta"", r.consecutivo as remision, coalesce({CLIENTE}, '') as cliente, e.tipo,
                    e.calificacion, coalesce(e.comentarios, '') as comentarios, coalesce(e.usuarioCreacion, '') as usuario, e.fechaCreacion as fecha
                from encuesta e join remision r on r.idRemision = e.idRemision left join cliente c on c.idCliente = r.idCliente
                left join persona p on p.idPersona = c.idPersona
                where r.idSucursal = @idSucursal and e.fechaCreacion >= @inicio and e.fechaCreacion < @fin order by e.fechaCreacion",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>Every customer's incidents, only the generated (pending) ones when soloGeneradas.</summary>
        public ReporteDTO reporteIncidencias(ReporteDTO reporteDTO)
        {
            // Covers every customer and both states: estatus 0 reads GENERADA and any other
            // APLICADA. Rows sort by customer name, then id.
            return reporte(reporteDTO, $@"select i.idIncidenciaCliente as ""idIncidenciaCliente"", coalesce({CLIENTE}, '') as cliente,
                    (@tipos::text[])[i.tipo + 1] as tipo, i.monto, case when i.estatus = 0 then 'GENERADA' else 'APLICADA' end as estatus
                from incidenciacliente i left join cliente c on c.idCliente = i.idCliente left join persona p on p.idPersona = c.idPersona
                where not @soloGeneradas or i.estatus = 0 order by cliente, i.idIncidenciaCliente",
                new { reporteDTO.soloGeneradas, tipos = nombres<TipoIncidenciaCliente>() });
        }

        /// <summary>The damaged goods registered at the branch in the range.</summary>
        public ReporteDTO reporteMaterialDaniado(ReporteDTO reporteDTO)
        {
            // The product code and description are read from the damaged-goods row itself, so they
            // show as registered.
            return reporte(reporteDTO, @"select m.idMaterialDaniado as ""idMaterialDaniado"", m.consecutivo, m.codigoInterno as ""codigoInterno"", m.descripcion,
                    m.cantidad, coalesce(m.comentarios, '') as comentarios, coalesce(m.usuarioCreacion, '') as usuario, m.fechaCreacion as fecha
                from materialDaniado m where m.idSucursal = @idSucursal and m.fechaCreacion >= @inicio and m.fechaCreacion < @fin order by m.consecutivo",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>The payroll movements of the branch's payrolls that start in the range, by employee.</summary>
        public ReporteDTO reporteMovimientosNomina(ReporteDTO reporteDTO)
        {
            // The payroll's start date decides the range, not the movement's date. The concept
            // falls back from description to code to ''; modo is named from
            // TipoMovimientoFinanciero.
            return reporte(reporteDTO, $@"select mn.idMovimientoNomina as ""idMovimientoNomina"", coalesce(n.semana, '') as semana, n.fechaInicio as ""fechaInicio"",
                    em.codigo || ' - ' || coalesce({CLIENTE}, '') as empleado, coalesce(mn.descripcionConcepto, mn.codigoConcepto, '') as concepto,
                    (@modos::text[])[mn.modo + 1] as modo, mn.monto, mn.origen
                from movimientoNomina mn join nomina n on n.idNomina = mn.idNomina join empleado em on em.idEmpleado = mn.idEmpleado
                left join persona p on p.idPersona = em.idPersona
                where n.idSucursal = @idSucursal and n.fechaInicio >= @inicio and n.fechaInicio < @fin order by n.fechaInicio, empleado, concepto",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), modos = nombres<TipoMovimientoFinanciero>() });
        }

        /// <summary>The products the branch sent on fronts in the range, summed by receiving branch and product.</summary>
        public ReporteDTO reporteProductosFrente(ReporteDTO reporteDTO)
        {
            // Only the first trip's flow supplies the receiving branch, so each product line
            // counts once even when a front has several trips. pr here is the remisión's product
            // line, whose quantity and total are summed.
            return reporte(reporteDTO, @"select coalesce(s.abreviatura, '') as frente, pr.codigoInterno as ""codigoInterno"", pr.descripcion,
                    sum(pr.cantidad) as cantidad, sum(pr.total) as total
                from remision r join productoRemision pr on pr.idRemision = r.idRemision
                left join flujoRemision f on f.tipoElemento = @tipoRemision and f.idRemision = r.idRemision and f.numeroViaje = 1
                left join sucursal s on s.idSucursal = f.idSucursalFrente
                where r.esFrente and r.idSucursal = @idSucursal and r.estatus <> all(@cancelados) and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin
                group by s.abreviatura, pr.codigoInterno, pr.descripcion order by frente, pr.codigoInterno",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), cancelados = CANCELADOS, tipoRemision = (int)TipoElemento.REMISION });
        }

        /// <summary>The promotions with their base and promoted products, only the active ones unless esTodos.</summary>
        public ReporteDTO reportePromociones(ReporteDTO reporteDTO)
        {
            // The base or promoted product shows '' when it is not set or not found; esTodos also
            // lists inactive promotions.
            return reporte(reporteDTO, @"select pm.idPromocion as ""idPromocion"", pm.consecutivo, (@tipos::text[])[pm.tipoPromocion + 1] as tipo,
                    coalesce(pb.codigoInterno || ' - ' || pb.descripcion, '') as ""productoBase"", pm.cantidadBase as ""cantidadBase"",
                    coalesce(pp.codigoInterno || ' - ' || pp.descripcion, '') as ""productoPromocion"", pm.cantidadProductoPromocion as ""cantidadPromocion"",
                    pm.procentajePromocion as porcentaje, case when pm.activa then 'SI' else 'NO' end as activa
                from promocion pm left join producto pb on pb.idProducto = pm.idProductoBase left join producto pp on pp.idProducto = pm.idProductoPromocion
                where @esTodos or pm.activa order by pm.consecutivo, pm.idPromocion",
                new { reporteDTO.esTodos, tipos = nombres<TipoPromocion>() });
        }

        /// <summary>The cash withdrawals taken at the branch in the range.</summary>
        public ReporteDTO reporteRetiros(ReporteDTO reporteDTO)
        {
            // Rows are ordered by time, not by folio.
            return reporte(reporteDTO, @"select r.idRetiro as ""idRetiro"", r.consecutivo, r.montoRetirado as ""montoRetirado"", coalesce(r.usuarioAutoriza, '') as autoriza,
                    coalesce(r.usuarioCreacion, '') as usuario, r.fechaCreacion as fecha
                from retiro r where r.idSucursal = @idSucursal and r.fechaCreacion >= @inicio and r.fechaCreacion < @fin order by r.fechaCreacion",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>
        /// The customers' credit balances captured in the range (with id 0) and their balance movements in the range, with
        /// the balance's amount.
        /// </summary>
        public ReporteDTO reporteSaldoFavor(ReporteDTO reporteDTO)
        {
            // The union adds each balance's own capture as a movement with id 0, so a balance
            // created in the range shows its opening amount. saldo is the balance's present
            // amount. Every branch is included.
            return reporte(reporteDTO, $@"select m.idMovimientoSaldoFavor as ""idMovimientoSaldoFavor"", coalesce({CLIENTE}, '') as cliente, m.monto,
                    sf.monto as saldo, m.fechaCreacion as fecha
                from (select idMovimientoSaldoFavor, idSaldoFavor, monto, fechaCreacion from movimientosSaldoFavor
                    union all select 0, idSaldoFavor, monto, fechaCreacion from saldoFavor) m
                join saldoFavor sf on sf.idSaldoFavor = m.idSaldoFavor left join cliente c on c.idCliente = sf.idCliente
                left join persona p on p.idPersona = c.idPersona
                where m.fechaCreacion >= @inicio and m.fechaCreacion < @fin order by m.fechaCreacion, m.idMovimientoSaldoFavor",
                new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO) });
        }

        /// <summary>The trucks' logistics reports to the workshop registered in the range, with their truck, driver and order.</summary>
        public ReporteDTO reporteTallerLogistica(ReporteDTO reporteDTO)
        {
            // Every branch is included. A report without a work order shows orden 0, and status
            // names come from EstatusReporteLogistica.
            return reporte(reporteDTO, $@"select rl.idReporteLogisticaTaller as ""idReporteLogisticaTaller"", rl.consecutivo, coalesce(ca.codigoInterno, '') as camion,
                    coalesce({CLIENTE}, '') as chofer, coalesce(rl.fallaGeneral, '') as falla, coalesce(rl.posibleFalla, '') as ""posibleFalla"",
                    coalesce(rl.comentarios, '') as comentarios, (@estatus::text[])[rl.estatus + 1] as estatus, coalesce(ot.consecutivo, 0) as orden,
                    coalesce(rl.usuarioCreacion, '') as usuario, rl.fechaCreacion as fecha
                from reporteLogisticaTaller rl left join camion ca on ca.idCamion = rl.idCamion left join empleado em on em.idEmpleado = rl.idChofer
                left join persona p on p.idPersona = em.idPersona left join ordenTaller ot on ot.idOrdenTaller = rl.idOrdenTaller
                where rl.fechaCreacion >= @inicio and rl.fechaCreacion < @fin order by rl.consecutivo",
                new { inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), estatus = nombres<EstatusReporteLogistica>() });
        }

        /// <summary>The traspasos the branch sent or received in the range, with each trip's flow status and the traspaso's total.</summary>
        public ReporteDTO reporteTraspasos(ReporteDTO reporteDTO)
        {
            // Matches the branch as origin or destination. The left join gives one row per trip,
            // or a single row with trip 1 and an empty status for a traspaso without flow. The
            // traspaso's full total repeats on each trip's row.
            return reporte(reporteDTO, @"select t.idTraspaso as ""idTraspaso"", t.consecutivo, coalesce(f.numeroViaje, 1) as viaje, coalesce(so.descripcion, '') as origen,
                    coalesce(sd.descripcion, '') as destino, coalesce((@flujos::text[])[f.estatus + 1], '') as estatus,
                    coalesce((select sum(pt.total) from productoTraspaso pt where pt.idTraspaso = t.idTraspaso), 0) as total,
                    t.fechaEntrega as ""fechaEntrega"", t.fechaCreacion as fecha
                from traspaso t left join flujoRemision f on f.tipoElemento = @tipoTraspaso and f.idRemision = t.idTraspaso
                left join sucursal so on so.idSucursal = t.idSucursalOrigen left join sucursal sd on sd.idSucursal = t.idSucursalDestino
                where (t.idSucursalOrigen = @idSucursal or t.idSucursalDestino = @idSucursal) and t.fechaCreacion >= @inicio and t.fechaCreacion < @fin
                order by t.consecutivo, viaje",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), flujos = nombres<FlujoPedido>(), tipoTraspaso = (int)TipoElemento.TRASPASO });
        }

        /// <summary>The tickets and remisiones of the branch marked as atypical sales in the range.</summary>
        public ReporteDTO reporteVentasAtipicas(ReporteDTO reporteDTO)
        {
            // Element names come from Elemento; fechaElemento is the date stored with the mark,
            // not read from the element.
            return reporte(reporteDTO, @"select v.idVentaAtipica as ""idVentaAtipica"", (@elementos::text[])[v.elemento + 1] as elemento,
                    v.consecutivoElemento as consecutivo, v.fechaElemento as ""fechaElemento"", coalesce(v.comentarios, '') as comentarios,
                    coalesce(v.usuarioCreacion, '') as usuario, v.fechaCreacion as fecha
                from ventaAtipica v where v.idSucursal = @idSucursal and v.fechaCreacion >= @inicio and v.fechaCreacion < @fin order by v.fechaCreacion",
                new { idSucursal = sucursal(reporteDTO), inicio = reporteDTO.fechaInicio.Date, fin = fin(reporteDTO), elementos = nombres<Elemento>() });
        }

        #endregion
    }
}
