/*
 * Reads and writes clients, their people, incidents and tax data for catalogue grids, order
 * history and CFDI screens. Every method opens its own connection through Conexion.abrir and
 * disposes it; only guardar wraps its writes in a transaction. NOMBRE_CLIENTE is a SQL fragment
 * pasted into several queries, always with the person table aliased p. Inserts return keys through
 * returning clauses, and the guardaMigradoDescargado overloads pass a table name, key column and
 * id to Replica.guardar.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class ClienteModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// Joins the first name and both surnames with spaces and trims the ends. In SQL a null
        /// part makes the whole text null, which is why some queries wrap it in coalesce.
        /// </summary>
        private const string NOMBRE_CLIENTE = "trim(p.nombre || ' ' || p.apellidopaterno || ' ' || p.apellidomaterno)";

        /// <summary>
        /// Clients for the catalogue grid; with soloCredito only those that may buy on credit.
        /// </summary>
        public IEnumerable<CatalogoCliente> catalogo(bool soloCredito)
        {
            using (var conexion = Conexion.abrir())
            {
                // rfc joins all of a client's RFCs with commas and is empty when there are none.
                // filtro is the upper-cased name plus both phones, as one text to match against.
                return conexion.Query<CatalogoCliente>(
                    $@"select c.idcliente as ""idCliente"", {NOMBRE_CLIENTE} as cliente, c.telefono, c.celular, c.correo,
                       coalesce((select string_agg(d.rfc, ', ') from datosfiscales d where d.idcliente = c.idcliente), '') as rfc,
                       c.idpersona as ""idPersona"", coalesce(s.descripcion, '') as segmento,
                       c.fechacreacion as ""fechaCreacion"", c.fechamodificacion as ""fechaModificacion"",
                       c.creditomaximo as credito,
                       c.usuariocreacion as ""usuarioCreacion"", c.usuariomodificacion as ""usuarioModificacion"",
                       upper({NOMBRE_CLIENTE} || ' ' || c.telefono || ' ' || c.celular) as filtro
                       from cliente c join persona p on p.idpersona = c.idpersona
                       left join segmentocliente s on s.idsegmentocliente = c.idsegmentocliente
                       where (not @soloCredito or c.aplicacredito) order by cliente",
                    new { soloCredito }).ToList();
            }
        }

        /// <summary>
        /// Every tax-data record with the client it is linked to, for the catalogue grid and its filter.
        /// </summary>
        public IEnumerable<DatosFiscales> catalogoDatosFiscales()
        {
            using (var conexion = Conexion.abrir())
            {
                // The left joins keep tax records that have no client. For those, cliente is empty
                // and filtro holds only the RFC and the business name. direccion joins street,
                // exterior number, colony, then ' CP ' and the postal code.
                return conexion.Query<DatosFiscales>(
                    $@"select d.iddatosfiscales, d.idcliente, d.rfc, d.nombrerazonsocial, coalesce({NOMBRE_CLIENTE}, '') as cliente,
                       trim(d.calle || ' ' || d.numeroexterior || ' ' || d.colonia || ' CP ' || d.codigopostal) as direccion,
                       upper(d.rfc || ' ' || d.nombrerazonsocial || ' ' || coalesce({NOMBRE_CLIENTE}, '')) as filtro
                       from datosfiscales d left join cliente c on c.idcliente = d.idcliente
                       left join persona p on p.idpersona = c.idpersona order by d.nombrerazonsocial").ToList();
            }
        }

        /// <summary>
        /// The client with its person (type and addresses) and segment, or null.
        /// </summary>
        public Cliente clientePorId(long idCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                // Null when no client has the id; the linked data below is loaded only for a found
                // client.
                Cliente cliente = conexion.QueryFirstOrDefault<Cliente>("select * from cliente where idcliente = @idCliente", new { idCliente });
                if (cliente != null)
                {
                    // The person and segment keys are read as a tuple from the same row and used
                    // to build the linked objects.
                    var (idPersona, idSegmentoCliente) = conexion.QueryFirst<(long, int)>(
                        "select idpersona, idsegmentocliente from cliente where idcliente = @idCliente", new { idCliente });
                    // The person is loaded by PersonaModelo on its own connection. The segment
                    // object carries only its id, with no description.
                    cliente.persona = new PersonaModelo().personaPorId(idPersona);
                    cliente.segmentoCliente = new SegmentoCliente { idSegmentoCliente = idSegmentoCliente };
                    // True when at least one incident with estatus 0 exists for the client.
                    cliente.tieneIncidencia = conexion.ExecuteScalar<bool>(
                        "select exists (select 1 from incidenciacliente where idcliente = @idCliente and estatus = 0)", new { idCliente });
                    // What is left of the client's credits in favour (frmRemision shows its Saldo a favor button when it is not 0).
                    cliente.saldoFavor = conexion.ExecuteScalar<double>(@"select coalesce(sum(s.monto - coalesce((select sum(m.monto) from movimientosSaldoFavor m
                        where m.idSaldoFavor = s.idSaldoFavor), 0)), 0) from saldoFavor s where s.idCliente = @idCliente", new { idCliente });
                }
                return cliente;
            }
        }

        /// <summary>
        /// Creates the client of an employee on the employee's person; returns the new client id.
        /// </summary>
        public long guardarEmpleadoCliente(Cliente cliente, long idEmpleado)
        {
            using (var conexion = Conexion.abrir())
            {
                // Null text fields become empty strings, a missing segment defaults to id 1, and
                // the employee id is stored on the row. cliente.persona must not be null, because
                // its id is read directly.
                return conexion.ExecuteScalar<long>(
                    @"insert into cliente (idpersona, telefono, celular, correo, recibe, alerta, aplicacredito, creditomaximo,
                      idsegmentocliente, estatus, idempleado, usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion)
                      values (@idPersona, @telefono, @celular, @correo, @recibe, @alerta, @aplicaCredito, @creditoMaximo,
                      @idSegmentoCliente, @estatus, @idEmpleado, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                      returning idcliente",
                    new
                    {
                        idPersona = cliente.persona.idPersona, telefono = cliente.telefono ?? "", celular = cliente.celular ?? "",
                        correo = cliente.correo ?? "", recibe = cliente.recibe ?? "", alerta = cliente.alerta ?? "",
                        cliente.aplicaCredito, cliente.creditoMaximo, idSegmentoCliente = cliente.segmentoCliente?.idSegmentoCliente ?? 1,
                        estatus = (int)cliente.estatus, idEmpleado, cliente.usuarioCreacion, cliente.fechaCreacion,
                        cliente.usuarioModificacion, cliente.fechaModificacion
                    });
            }
        }

        /// <summary>
        /// Inserts (idCliente 0) or updates the client and its person; returns the client's id.
        /// </summary>
        public long guardar(Cliente cliente)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                // All four statements below pass transaccion. If any of them throws, disposing the
                // uncommitted transaction rolls it back, so no person is left without its client.
                using (var transaccion = conexion.BeginTransaction())
                {
                    // Null names are stored as empty strings. On insert, the modifying user is
                    // written as both creator and modifier.
                    var persona = new
                    {
                        cliente.persona.idPersona, nombre = cliente.persona.nombre ?? "", apellidoPaterno = cliente.persona.apellidoPaterno ?? "",
                        apellidoMaterno = cliente.persona.apellidoMaterno ?? "", cliente.usuarioModificacion
                    };
                    // An idCliente above 0 means both rows exist, so the person is updated by its
                    // own id. Zero or a negative value creates a new person.
                    if (cliente.idCliente > 0)
                    {
                        conexion.Execute(@"update persona set nombre = @nombre, apellidopaterno = @apellidoPaterno, apellidomaterno = @apellidoMaterno,
                            usuariomodificacion = @usuarioModificacion, fechamodificacion = now() where idpersona = @idPersona", persona, transaccion);
                    }
                    else
                    {
                        // The new person id is written into cliente.persona before valores is
                        // built, so the client insert below links to it.
                        cliente.persona.idPersona = conexion.ExecuteScalar<long>(@"insert into persona (nombre, apellidopaterno, apellidomaterno, usuariocreacion, usuariomodificacion)
                            values (@nombre, @apellidoPaterno, @apellidoMaterno, @usuarioModificacion, @usuarioModificacion) returning idpersona", persona, transaccion);
                    }
                    // This snapshot is taken after the branch above, so on insert it already holds
                    // the new person id.
                    var valores = new
                    {
                        cliente.idCliente, cliente.persona.idPersona, telefono = cliente.telefono ?? "", celular = cliente.celular ?? "", correo = cliente.correo ?? "",
                        recibe = cliente.recibe ?? "", alerta = cliente.alerta ?? "", cliente.aplicaCredito, cliente.creditoMaximo,
                        estatus = (int)cliente.estatus, cliente.usuarioModificacion
                    };
                    // The update leaves idpersona, the segment and the creation fields as stored.
                    // The insert names no segment and no dates.
                    if (cliente.idCliente > 0)
                    {
                        conexion.Execute(@"update cliente set telefono = @telefono, celular = @celular, correo = @correo, recibe = @recibe, alerta = @alerta,
                            aplicacredito = @aplicaCredito, creditomaximo = @creditoMaximo, estatus = @estatus, usuariomodificacion = @usuarioModificacion,
                            fechamodificacion = now() where idcliente = @idCliente", valores, transaccion);
                    }
                    else
                    {
                        cliente.idCliente = conexion.ExecuteScalar<long>(@"insert into cliente (idpersona, telefono, celular, correo, recibe, alerta, aplicacredito,
                            creditomaximo, estatus, usuariocreacion, usuariomodificacion) values (@idPersona, @telefono, @celular, @correo, @recibe, @alerta,
                            @aplicaCredito, @creditoMaximo, @estatus, @usuarioModificacion, @usuarioModificacion) returning idcliente", valores, transaccion);
                    }
                    // Commit runs only after both rows are written. The id returned is either the
                    // existing one or the one just generated.
                    transaccion.Commit();
                    return cliente.idCliente;
                }
            }
        }

        /// <summary>
        /// The other clients' phones and addresses that use the number, as telefono / celular / cliente / domicilio.
        /// </summary>
        public DataTable telefonosExistentes(string numero, long idCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // The first branch matches the number against the client's own phones. The second
                // matches it against the phones of addresses belonging to the client's person.
                // Both exclude the current client. Client-level rows have an empty domicilio, and
                // order by 3 sorts on the cliente column.
                tabla.Load(conexion.ExecuteReader($@"select c.telefono, c.celular, {NOMBRE_CLIENTE} as cliente, '' as domicilio
                    from cliente c join persona p on p.idpersona = c.idpersona
                    where c.idcliente <> @idCliente and (c.telefono = @numero or c.celular = @numero)
                    union all
                    select d.telefono, d.celular, {NOMBRE_CLIENTE} as cliente, trim(d.calle || ' ' || d.numero) as domicilio
                    from domicilio d join persona p on p.idpersona = d.idpersona join cliente c on c.idpersona = d.idpersona
                    where c.idcliente <> @idCliente and (d.telefono = @numero or d.celular = @numero) order by 3", new { numero, idCliente }));
                return tabla;
            }
        }

        /// <summary>
        /// Clients whose addresses hold every word of the filter, as cliente / direccion.
        /// </summary>
        public DataTable clientesPorDomicilio(string filtro)
        {
            // Each word is upper-cased and wrapped as %word%: 'juarez 12' gives %JUAREZ% and %12%.
            // like all needs every pattern to match the combined address text, in any order. An
            // empty filter gives an empty array, which matches every address. filtro must not be
            // null.
            string[] palabras = filtro.ToUpper().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Select(x => "%" + x + "%").ToArray();
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                tabla.Load(conexion.ExecuteReader($@"select {NOMBRE_CLIENTE} as cliente,
                    trim(d.calle || ' ' || d.numero || ', ' || coalesce(co.descripcion, '') || ', ' || coalesce(m.descripcion, '')) as direccion
                    from domicilio d join cliente c on c.idpersona = d.idpersona join persona p on p.idpersona = c.idpersona
                    left join colonia co on co.idcolonia = d.idcolonia left join municipio m on m.idmunicipio = d.idmunicipio
                    where upper(d.calle || ' ' || d.numero || ' ' || coalesce(co.descripcion, '') || ' ' || coalesce(m.descripcion, '') || ' ' || d.referencias)
                    like all(@palabras) order by 1", new { palabras }));
                return tabla;
            }
        }

        /// <summary>
        /// The client's generated incidents (estatus 0: not yet applied in a remisión), newest first.
        /// </summary>
        public List<IncidenciaCliente> incidenciasCliente(long idCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<IncidenciaCliente>("select * from incidenciacliente where idcliente = @idCliente and estatus = 0 order by idincidenciacliente desc",
                    new { idCliente }).ToList();
            }
        }

        /// <summary>
        /// Registers a generated incident (estatus 0) for the client; returns its id.
        /// </summary>
        public long guardarIncidencia(long idCliente, IncidenciaCliente incidencia)
        {
            using (var conexion = Conexion.abrir())
            {
                // The tipo enum is stored as its int, and estatus is always 0 whatever the
                // incoming object holds. The new key comes back through the returning clause.
                return conexion.ExecuteScalar<long>(@"insert into incidenciacliente (idcliente, tipo, monto, estatus) values (@idCliente, @tipo, @monto, 0)
                    returning idincidenciacliente", new { idCliente, tipo = (int)incidencia.tipo, incidencia.monto });
            }
        }

        /// <summary>
        /// The client's remisiones (every client's with idCliente 0) made between the two dates.
        /// </summary>
        public DataTable pedidosCliente(long idCliente, System.DateTime fechaInicio, System.DateTime fechaFin)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // A remisión is CANCELADA when it has a cancellation date. It is ENTREGADA when
                // all of its remisión-type flow rows are in one of the two delivered states, and
                // PENDIENTE otherwise. With no flow rows, bool_and gives null, which also falls to
                // PENDIENTE. A consecutivo of 0 or less is skipped. Dates compare by day, so both
                // ends cover whole days.
                tabla.Load(conexion.ExecuteReader($@"select r.consecutivo, r.fechacreacion as ""fechaCreacion"", {NOMBRE_CLIENTE} as cliente, r.total,
                    case when r.fechacancelacion is not null then 'CANCELADA' when (select bool_and(f.estatus = any(@entregados)) from flujoremision f
                        where f.tipoelemento = @remision and f.idremision = r.idremision) then 'ENTREGADA' else 'PENDIENTE' end as estatus
                    from remision r join cliente c on c.idcliente = r.idcliente join persona p on p.idpersona = c.idpersona
                    where (@idCliente = 0 or r.idcliente = @idCliente) and r.consecutivo > 0
                    and r.fechacreacion::date between @fechaInicio::date and @fechaFin::date order by r.fechacreacion desc",
                    new { idCliente, fechaInicio, fechaFin, remision = (int)TipoElemento.REMISION, entregados = new[] { (int)FlujoPedido.Entregado, (int)FlujoPedido.EntregaCliente } }));
                return tabla;
            }
        }

        /// <summary>
        /// The products the client (every client with idCliente 0) ordered between the two dates, with their quantity and amount; cancelled remisiones left out.
        /// </summary>
        public DataTable productosPedidosCliente(long idCliente, System.DateTime fechaInicio, System.DateTime fechaFin)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // Lines are summed per code and description. pedidos counts the distinct
                // remisiones that hold the product, and order by 3 puts the largest quantity
                // first. For example, two remisiones with 2 and 3 units give cantidad 5 and
                // pedidos 2.
                tabla.Load(conexion.ExecuteReader(@"select pr.codigointerno as ""codigoInterno"", pr.descripcion, sum(pr.cantidad) as cantidad, sum(pr.importe) as importe,
                    count(distinct r.idremision) as pedidos
                    from productoremision pr join remision r on r.idremision = pr.idremision
                    where (@idCliente = 0 or r.idcliente = @idCliente) and r.consecutivo > 0 and r.fechacancelacion is null
                    and r.fechacreacion::date between @fechaInicio::date and @fechaFin::date
                    group by pr.codigointerno, pr.descripcion order by 3 desc", new { idCliente, fechaInicio, fechaFin }));
                return tabla;
            }
        }

        public IncidenciaCliente incidenciaClientePorId(long idIncidenciaCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only the id, type and amount are read; every other property keeps its default.
                return conexion.QueryFirstOrDefault<IncidenciaCliente>(
                    "select idincidenciacliente, tipo, monto from incidenciacliente where idincidenciacliente = @idIncidenciaCliente",
                    new { idIncidenciaCliente });
            }
        }

        /// <summary>
        /// One tax-data record with its place and stored e-mails: by its id (porIdDatosFiscales), by RFC
        /// (porRfc) or else the first one of the client. Null when there is none.
        /// </summary>
        public DatosFiscales obtenerDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales, string rfc = "", bool porRfc = false)
        {
            using (var conexion = Conexion.abrir())
            {
                // The case applies exactly one filter. porIdDatosFiscales takes precedence over
                // porRfc, and with neither set the client's records are searched. Order by id with
                // limit 1 takes the oldest match. Dapper starts each place object at the next
                // column named in splitOn.
                DatosFiscales datosFiscales = conexion.Query<DatosFiscales, Pais, Estado, Municipio, Ciudad, DatosFiscales>(
                    @"select d.iddatosfiscales, d.idcliente, d.rfc, d.nombrerazonsocial, d.regimenfiscal, d.usocfdi, d.colonia, d.codigopostal,
                      d.calle, d.numeroexterior, d.numerointerior, d.telefono, d.correo, d.correo2, d.correo3, d.usuariocreacion,
                      d.fechacreacion, d.usuariomodificacion, d.fechamodificacion,
                      p.idpais, p.descripcion, e.idestado, e.descripcion, m.idmunicipio, m.descripcion, c.idciudad, c.descripcion
                      from datosfiscales d left join pais p on p.idpais = d.idpais left join estado e on e.idestado = d.idestado
                      left join municipio m on m.idmunicipio = d.idmunicipio left join ciudad c on c.idciudad = d.idciudad
                      where case when @porIdDatosFiscales then d.iddatosfiscales = @idDatosFiscales
                                 when @porRfc then d.rfc = @rfc else d.idcliente = @idCliente end
                      order by d.iddatosfiscales limit 1",
                    (d, p, e, m, c) => { d.pais = p; d.estado = e; d.municipio = m; d.ciudad = c ?? new Ciudad(); return d; },
                    new { idCliente, idDatosFiscales, porIdDatosFiscales, rfc = rfc ?? "", porRfc },
                    splitOn: "idpais,idestado,idmunicipio,idciudad").FirstOrDefault();
                // The e-mail list is built only for a found record. Each non-empty correo field
                // not already in correodatosfiscales is added with id 0, and the stored addresses
                // follow with their own ids; all are marked existente. A missing city comes back
                // from the mapping as an empty Ciudad, while the country, state and municipality
                // may be null.
                if (datosFiscales != null)
                {
                    // The record's own addresses come first, so the mail dialog has one to send to before any is added.
                    datosFiscales.correos = conexion.Query<CorreoDatosFiscales>(
                        @"select 0 as idcorreodatosfiscales, iddatosfiscales, c as correo, true as existente
                          from datosfiscales, unnest(array[correo, correo2, correo3]) c where iddatosfiscales = @idDatosFiscales and coalesce(c, '') <> ''
                          and c not in (select correo from correodatosfiscales where iddatosfiscales = @idDatosFiscales)
                          union all select idcorreodatosfiscales, iddatosfiscales, correo, true as existente from correodatosfiscales
                          where iddatosfiscales = @idDatosFiscales order by idcorreodatosfiscales",
                        new { datosFiscales.idDatosFiscales }).ToList();
                }
                return datosFiscales;
            }
        }

        /// <summary>
        /// The tax-data records linked to a client, for its combo box.
        /// </summary>
        public List<CatalogoDatosFiscales> obtenerDatosFiscales(long idCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                // Records are listed oldest first, the same order the single-record overload uses
                // when it falls back to the client.
                return conexion.Query<CatalogoDatosFiscales>(
                    "select iddatosfiscales, rfc, nombrerazonsocial from datosfiscales where idcliente = @idCliente order by iddatosfiscales",
                    new { idCliente }).ToList();
            }
        }

        /// <summary>
        /// Inserts (id 0) or updates a tax-data record; returns its id.
        /// </summary>
        public long guardarDatosFiscales(DatosFiscales datosFiscales)
        {
            // Null texts become empty strings and a missing country defaults to id 1. A missing
            // state, municipality or city stays null. The update leaves idcliente and the creation
            // fields as stored.
            var valores = new
            {
                datosFiscales.idDatosFiscales, idCliente = datosFiscales.idCliente, datosFiscales.rfc, datosFiscales.nombreRazonSocial,
                regimenFiscal = datosFiscales.regimenFiscal ?? "", usoCfdi = datosFiscales.usoCfdi ?? "",
                idPais = datosFiscales.pais?.idPais ?? 1, idEstado = datosFiscales.estado?.idEstado, idMunicipio = datosFiscales.municipio?.idMunicipio,
                idCiudad = datosFiscales.ciudad?.idCiudad, colonia = datosFiscales.colonia ?? "", codigoPostal = datosFiscales.codigoPostal ?? "",
                calle = datosFiscales.calle ?? "", numeroExterior = datosFiscales.numeroExterior ?? "", numeroInterior = datosFiscales.numeroInterior ?? "",
                telefono = datosFiscales.telefono ?? "", correo = datosFiscales.correo ?? "", correo2 = datosFiscales.correo2 ?? "",
                correo3 = datosFiscales.correo3 ?? "", datosFiscales.usuarioCreacion, datosFiscales.fechaCreacion,
                datosFiscales.usuarioModificacion, datosFiscales.fechaModificacion
            };
            using (var conexion = Conexion.abrir())
            {
                // Both branches return the key through returning. An update whose id matches no
                // row returns no value, so ExecuteScalar<long> gives 0.
                return datosFiscales.idDatosFiscales > 0
                    ? conexion.ExecuteScalar<long>(
                        @"update datosfiscales set rfc = @rfc, nombrerazonsocial = @nombreRazonSocial, regimenfiscal = @regimenFiscal,
                          usocfdi = @usoCfdi, idpais = @idPais, idestado = @idEstado, idmunicipio = @idMunicipio, idciudad = @idCiudad,
                          colonia = @colonia, codigopostal = @codigoPostal, calle = @calle, numeroexterior = @numeroExterior,
                          numerointerior = @numeroInterior, telefono = @telefono, correo = @correo, correo2 = @correo2, correo3 = @correo3,
                          usuariomodificacion = @usuarioModificacion, fechamodificacion = @fechaModificacion
                          where iddatosfiscales = @idDatosFiscales returning iddatosfiscales", valores)
                    : conexion.ExecuteScalar<long>(
                        @"insert into datosfiscales (idcliente, rfc, nombrerazonsocial, regimenfiscal, usocfdi, idpais, idestado, idmunicipio,
                          idciudad, colonia, codigopostal, calle, numeroexterior, numerointerior, telefono, correo, correo2, correo3,
                          usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion)
                          values (@idCliente, @rfc, @nombreRazonSocial, @regimenFiscal, @usoCfdi, @idPais, @idEstado, @idMunicipio,
                          @idCiudad, @colonia, @codigoPostal, @calle, @numeroExterior, @numeroInterior, @telefono, @correo, @correo2, @correo3,
                          @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning iddatosfiscales", valores);
            }
        }

        /// <summary>
        /// Stores the new e-mail addresses of a tax-data record (AccionesEntidad.Guardar).
        /// </summary>
        public void obtenerGuardarCorreosDatosFiscales(List<CorreoDatosFiscales> correos, long idDatosFiscales, AccionesEntidad accion)
        {
            // Any other action returns without touching the database.
            if (accion != AccionesEntidad.Guardar)
            {
                return;
            }
            using (var conexion = Conexion.abrir())
            {
                // Dapper runs the insert once per element of the sequence, so an empty list writes
                // nothing. A repeated address is inserted again.
                conexion.Execute("insert into correodatosfiscales (iddatosfiscales, correo) values (@idDatosFiscales, @correo)",
                    correos.Select(c => new { idDatosFiscales, c.correo }));
            }
        }

        /// <summary>
        /// Links a tax-data record to a client (idCliente 0 unlinks it). Returns -1 when that link already
        /// exists, else the rows changed.
        /// </summary>
        public int relacionarDatosFiscalesCliente(long idDatosFiscales, long idCliente, string nombreRazonSocial, string nombreCliente)
        {
            using (var conexion = Conexion.abrir())
            {
                // The existence check runs only for a positive client id, so unlinking with 0
                // always reaches the update.
                if (idCliente > 0 && conexion.ExecuteScalar<bool>(
                    "select exists (select 1 from datosfiscales where iddatosfiscales = @idDatosFiscales and idcliente = @idCliente)",
                    new { idDatosFiscales, idCliente }))
                {
                    return -1;
                }
                // Returns 1 when the record exists and 0 when the id matches nothing.
                return conexion.Execute("update datosfiscales set idcliente = @idCliente where iddatosfiscales = @idDatosFiscales",
                    new { idDatosFiscales, idCliente });
            }
        }

        /// <summary>
        /// Whether another tax-data record (not idDatosFiscales) already holds the RFC.
        /// </summary>
        public bool validarRfcExistente(string rfc, int idDatosFiscales)
        {
            using (var conexion = Conexion.abrir())
            {
                // Both sides are upper-cased, so RFCs that differ only in case count as the same.
                // With 0, as for an unsaved record, no record with a positive id is excluded.
                return conexion.ExecuteScalar<bool>(
                    "select exists (select 1 from datosfiscales where upper(rfc) = upper(@rfc) and iddatosfiscales <> @idDatosFiscales)",
                    new { rfc, idDatosFiscales = (long)idDatosFiscales });
            }
        }

        public void guardaMigradoDescargado(Cliente cliente, TipoMovimiento tipoMovimiento)
        {
            // Only the table name, key column and id are passed; the object's other fields are not
            // sent.
            Replica.guardar("cliente", "idcliente", cliente.idCliente, tipoMovimiento);
        }

        public void guardaMigradoDescargado(DatosFiscales datosFiscales, TipoMovimiento tipoMovimiento)
        {
            Replica.guardar("datosfiscales", "iddatosfiscales", datosFiscales.idDatosFiscales, tipoMovimiento);
        }

        public void guardaMigradoDescargado(IncidenciaCliente incidenciaCliente, TipoMovimiento tipoMovimiento)
        {
            // Convert.ToInt64 brings the incident id to the long that Replica.guardar takes.
            Replica.guardar("incidenciacliente", "idincidenciacliente", System.Convert.ToInt64(incidenciaCliente.idIncidenciaCliente), tipoMovimiento);
        }
    }
}
