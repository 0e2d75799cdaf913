/*
 * Stores and reads the invoicing data through Dapper over PostgreSQL. Each public method opens a
 * fresh connection from Conexion.abrir, which its using block closes. The private helpers receive
 * that open connection, so a header and its child rows are written on the same one. Child rows are
 * kept by deleting the parent's set and inserting the current list again, so every save replaces
 * them wholly. Reads build object graphs: a document gets its taxpayer, elements and sections,
 * each section gets its products, and an invoice control gets its elements, sections and each
 * section's document. Enum values are stored as their integers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// CFDI 4.0 comprobantes stamped by the program itself, the CONTPAQi documents with their
    /// sections and products, the invoicing controls of the SignalR screen, the invoice schedules
    /// and the CONTPAQi and issuer settings.
    /// </summary>
    public class CFDIComprobanteModelo
    {
        public TipoConexion tipoConexion { get; set; }

        #region Comprobantes CFDI 4.0

        /// <summary>
        /// Column order drives the multi-mapping in consultarComprobante. The comprobante columns
        /// end at estatus, the issuer's columns run from idemisor to regimenfiscal, the receptor's
        /// run from its rfc alias to regimenfiscalreceptor, and uuid starts the stamp. The receptor
        /// columns are renamed to the names its class reads, so renaming or moving any alias
        /// changes which object gets which value. The left join keeps a comprobante whose issuer
        /// row is missing, and the trailing space lets a condition be appended.
        /// </summary>
        private const string consultaComprobante = @"select c.idcomprobante as ""idComprobante"", c.idremision, c.version, c.serie, c.folio, c.fecha,
            c.formapago, c.nocertificado, c.subtotal, c.descuento, c.moneda, c.total, c.tipodecomprobante, c.exportacion, c.metodopago,
            c.lugarexpedicion, c.confirmacion, c.estatus,
            c.idemisor, e.rfc, e.nombre, e.regimen as regimenfiscal,
            c.receptorrfc as rfc, c.receptornombre as nombre, c.receptorusocfdi as usocfdi,
            c.receptordomiciliofiscal as domiciliofiscalreceptor, c.receptorregimenfiscal as regimenfiscalreceptor,
            c.uuid
            from cfdicomprobante c left join cfdiemisor e on e.idemisor = c.idemisor ";

        /// <summary>
        /// Appends the caller's where and order text to the shared select and splits each row into
        /// comprobante, issuer, receptor and stamp. It returns the first result, or null. Dapper
        /// hands over a null part when the first column of a split is null, so a comprobante
        /// without a uuid would have no stamp. It gets an empty TimbreFiscalDigital40 instead, so
        /// callers can read the stamp without testing for null.
        /// </summary>
        private Comprobante40 consultarComprobante(string condicion, object parametros)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Query<Comprobante40, ComprobanteEmisor40, ComprobanteReceptor40, TimbreFiscalDigital40, Comprobante40>(
                    consultaComprobante + condicion, (comprobante, emisor, receptor, timbre) =>
                    {
                        comprobante.Emisor = emisor;
                        comprobante.Receptor = receptor;
                        comprobante.TimbreFiscalDigital = timbre ?? new TimbreFiscalDigital40();
                        return comprobante;
                    }, parametros, splitOn: "idemisor,rfc,uuid").FirstOrDefault();
        }

        /// <summary>
        /// Flattens a comprobante into the parameters of cfdicomprobante. idComprobante is held as
        /// object and sent as a long, or 0 when null, so an update of an unsaved comprobante
        /// matches no row. Certificado and Sello are stored as their text, the receptor's fields
        /// come from Receptor, and estatus is stored as its integer. Emisor and Receptor must not
        /// be null, because their members are read directly.
        /// </summary>
        private static object parametrosComprobante(Comprobante40 comprobante) => new
        {
            idComprobante = comprobante.idComprobante == null ? 0 : Convert.ToInt64(comprobante.idComprobante),
            comprobante.idRemision, idEmisor = comprobante.Emisor.idEmisor, comprobante.Version, comprobante.Serie, comprobante.Folio,
            comprobante.Fecha, comprobante.FormaPago, comprobante.NoCertificado, Certificado = comprobante.Certificado?.ToString(),
            Sello = comprobante.Sello?.ToString(), comprobante.SubTotal, comprobante.Descuento, comprobante.Moneda, comprobante.Total,
            comprobante.TipoDeComprobante, comprobante.Exportacion, comprobante.MetodoPago, comprobante.LugarExpedicion, comprobante.Confirmacion,
            receptorRfc = comprobante.Receptor.Rfc, receptorNombre = comprobante.Receptor.Nombre, receptorUsoCfdi = comprobante.Receptor.UsoCFDI,
            receptorDomicilioFiscal = comprobante.Receptor.DomicilioFiscalReceptor, receptorRegimenFiscal = comprobante.Receptor.RegimenFiscalReceptor,
            estatus = (int)comprobante.estatus
        };

        /// <summary>
        /// Replaces the comprobante's concepts. The delete runs first, so a rewrite through
        /// actualizar never leaves the lines of an earlier attempt beside the new ones. A null
        /// Conceptos stores none. Each concept keeps the consecutivo it carries; the array order is
        /// not stored by itself.
        /// </summary>
        private static void guardarConceptos(IDbConnection conexion, long idComprobante, Comprobante40 comprobante)
        {
            conexion.Execute("delete from cfdicomprobanteconcepto where idcomprobante = @idComprobante", new { idComprobante });
            foreach (ComprobanteConcepto40 concepto in comprobante.Conceptos ?? new ComprobanteConcepto40[0])
                conexion.Execute(@"insert into cfdicomprobanteconcepto (idcomprobante, consecutivo, claveprodserv, cantidad, claveunidad, unidad,
                    descripcion, valorunitario, importe, descuento, objetoimp) values (@idComprobante, @consecutivo, @ClaveProdServ, @Cantidad,
                    @ClaveUnidad, @Unidad, @Descripcion, @ValorUnitario, @Importe, @Descuento, @ObjetoImp)",
                    new { idComprobante, concepto.consecutivo, concepto.ClaveProdServ, concepto.Cantidad, concepto.ClaveUnidad, concepto.Unidad,
                        concepto.Descripcion, concepto.ValorUnitario, concepto.Importe, concepto.Descuento, concepto.ObjetoImp });
        }

        /// <summary>Stores a new comprobante with its concepts; its id is set on it and returned.</summary>
        public long guardar(Comprobante40 comprobante)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // returning yields the id the database assigned, which the concepts then reference
                // as their idcomprobante.
                long idComprobante = conexion.ExecuteScalar<long>(@"insert into cfdicomprobante (idremision, idemisor, version, serie, folio, fecha,
                    formapago, nocertificado, certificado, sello, subtotal, descuento, moneda, total, tipodecomprobante, exportacion, metodopago,
                    lugarexpedicion, confirmacion, receptorrfc, receptornombre, receptorusocfdi, receptordomiciliofiscal, receptorregimenfiscal, estatus)
                    values (@idRemision, @idEmisor, @Version, @Serie, @Folio, @Fecha, @FormaPago, @NoCertificado, @Certificado, @Sello, @SubTotal,
                    @Descuento, @Moneda, @Total, @TipoDeComprobante, @Exportacion, @MetodoPago, @LugarExpedicion, @Confirmacion, @receptorRfc,
                    @receptorNombre, @receptorUsoCfdi, @receptorDomicilioFiscal, @receptorRegimenFiscal, @estatus) returning idcomprobante",
                    parametrosComprobante(comprobante));
                guardarConceptos(conexion, idComprobante, comprobante);
                // Set on the object so that a later actualizar or actualizarUuidComprobante on the
                // same comprobante targets this row.
                comprobante.idComprobante = idComprobante;
                return idComprobante;
            }
        }

        /// <summary>Rewrites a stored comprobante (a retry of a failed one); returns its id, or 0 when it is not stored.</summary>
        public long actualizar(Comprobante40 comprobante)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // Matched by the comprobante's id. When that id is null, parametrosComprobante
                // sends 0, no row changes and the method returns 0.
                int filas = conexion.Execute(@"update cfdicomprobante set idremision = @idRemision, idemisor = @idEmisor, version = @Version,
                    serie = @Serie, folio = @Folio, fecha = @Fecha, formapago = @FormaPago, nocertificado = @NoCertificado, certificado = @Certificado,
                    sello = @Sello, subtotal = @SubTotal, descuento = @Descuento, moneda = @Moneda, total = @Total, tipodecomprobante = @TipoDeComprobante,
                    exportacion = @Exportacion, metodopago = @MetodoPago, lugarexpedicion = @LugarExpedicion, confirmacion = @Confirmacion,
                    receptorrfc = @receptorRfc, receptornombre = @receptorNombre, receptorusocfdi = @receptorUsoCfdi,
                    receptordomiciliofiscal = @receptorDomicilioFiscal, receptorregimenfiscal = @receptorRegimenFiscal, estatus = @estatus
                    where idcomprobante = @idComprobante", parametrosComprobante(comprobante));
                // Checked before the concepts are rewritten, so an id with no row leaves
                // cfdicomprobanteconcepto untouched.
                if (filas == 0)
                    return 0;
                long idComprobante = Convert.ToInt64(comprobante.idComprobante);
                guardarConceptos(conexion, idComprobante, comprobante);
                return idComprobante;
            }
        }

        /// <summary>The latest comprobante of the remisión in the given status, or null.</summary>
        public Comprobante40 obtenerComprobante(long idRemision, EstatusCfdi estatus)
        {
            // Ordered by id descending with limit 1, so a remisión tried several times yields its
            // newest comprobante in that status; for example, ids 4 and 9 both in the status give
            // 9.
            return consultarComprobante("where c.idremision = @idRemision and c.estatus = @estatus order by c.idcomprobante desc limit 1",
                new { idRemision, estatus = (int)estatus });
        }

        public Comprobante40 obtenerComprobantePorId(long idComprobante)
        {
            // Null when no comprobante has that id.
            return consultarComprobante("where c.idcomprobante = @idComprobante", new { idComprobante });
        }

        /// <summary>The next folio of the series for the issuer: one past the highest stored, 1 for a new series.</summary>
        public int obtenerFolioFiscal(string serie, int idEmisor)
        {
            // Only folios made of digits alone take part, so a folio such as 'A12' is skipped
            // instead of breaking the ::int cast. For example, stored folios '7', '9' and 'A12'
            // give 9 + 1 = 10. With no numeric folio, max is null, coalesce turns it into 0 and
            // the result is 1.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.ExecuteScalar<int>(@"select coalesce(max(folio::int), 0) + 1 from cfdicomprobante
                    where serie = @serie and idemisor = @idEmisor and folio ~ '^[0-9]+$'", new { serie, idEmisor });
        }

        /// <summary>Stores the stamp's UUID; the comprobante becomes TIMBRADO. Returns the rows changed.</summary>
        public int actualizarUuidComprobante(object idComprobante, string uuid)
        {
            // The id comes as object and goes through Convert.ToInt64, so a value that cannot be
            // converted throws before the query runs. Returns 0 when no row has the id.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Execute("update cfdicomprobante set uuid = @uuid, estatus = @estatus where idcomprobante = @idComprobante",
                    new { uuid, estatus = (int)EstatusCfdi.TIMBRADO, idComprobante = Convert.ToInt64(idComprobante) });
        }

        /// <summary>Stores the status the comprobante carries (CANCELADO). Returns the rows changed.</summary>
        public int cancelarComprobante(Comprobante40 comprobante)
        {
            // Only the status changes; the uuid and the concepts stay. The reason and the comments
            // are stored separately through guardarCancelacion.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Execute("update cfdicomprobante set estatus = @estatus where idcomprobante = @idComprobante",
                    new { estatus = (int)comprobante.estatus, idComprobante = Convert.ToInt64(comprobante.idComprobante) });
        }

        public int guardarCancelacion(CfdiComprobanteCancelacion cancelacion)
        {
            // The reason is stored by its claveMotivo alone, so motivoCancelacion must be set.
            // Returns 1 when the row is inserted.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Execute(@"insert into cfdicomprobantecancelacion (idcomprobante, clavemotivo, comentarioscancelacion, usuariocancelacion, fechacancelacion)
                    values (@idComprobante, @claveMotivo, @comentariosCancelacion, @usuarioCancelacion, @fechaCancelacion)",
                    new { idComprobante = Convert.ToInt64(cancelacion.idComprobante), cancelacion.motivoCancelacion.claveMotivo,
                        cancelacion.comentariosCancelacion, cancelacion.usuarioCancelacion, cancelacion.fechaCancelacion });
        }

        public CfdiComprobanteCancelacion obtenerComprobanteCancelacion(object idComprobante)
        {
            // The split at clavemotivo puts that last column into a CfdiMotivoCancelacion, which
            // is attached as motivoCancelacion; only the key of the reason comes back, not its
            // description. Returns null when the comprobante has no cancellation row, and the
            // first row when it has several.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Query<CfdiComprobanteCancelacion, CfdiMotivoCancelacion, CfdiComprobanteCancelacion>(
                    @"select idcomprobante as ""idComprobante"", comentarioscancelacion, usuariocancelacion, fechacancelacion, clavemotivo
                    from cfdicomprobantecancelacion where idcomprobante = @idComprobante",
                    (cancelacion, motivo) => { cancelacion.motivoCancelacion = motivo; return cancelacion; },
                    new { idComprobante = Convert.ToInt64(idComprobante) }, splitOn: "clavemotivo").FirstOrDefault();
        }

        public void guardarMensaje(CfdiMensajes mensaje)
        {
            // idComprobante may be null for a message about a comprobante that was never stored;
            // it is then stored as null instead of failing in Convert. The message object is
            // stored as its text.
            using (IDbConnection conexion = Conexion.abrir())
                conexion.Execute(@"insert into cfdimensajes (idcomprobante, idremision, serie, folio, codigomensaje, mensaje, fecha, usuario)
                    values (@idComprobante, @idRemision, @serie, @folio, @codigoMensaje, @mensaje, @fecha, @usuario)",
                    new { idComprobante = mensaje.idComprobante == null ? (long?)null : Convert.ToInt64(mensaje.idComprobante), mensaje.idRemision,
                        mensaje.serie, mensaje.folio, mensaje.codigoMensaje, mensaje = mensaje.mensaje?.ToString(), mensaje.fecha, mensaje.usuario });
        }

        /// <summary>
        /// The element's billing documents: "{serie}{folio}#{folder}" for each stamped CONTPAQi
        /// document (files {serie}{folio}.xml/.pdf in the folder it was stamped with) and the UUID of
        /// each stamped comprobante.
        /// </summary>
        public List<string> comprobanteElemento(long idElemento, TipoElemento tipoElemento)
        {
            // Two sources go into one list. The first select matches a CONTPAQi document when the
            // element is its own, or when the document lists the element in elementofactura, as a
            // document covering several elements does; documents unlinked through
            // elementocancelado are skipped. The second select adds the UUIDs of stamped
            // comprobantes only when the element is a remisión; for any other type, @elemento =
            // @remision is false and it yields nothing. For example, serie 'A', folio 15 and no
            // folder give 'A15#'.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Query<string>(@"select d.serie || d.folio || '#' || coalesce(d.rutadocumentos, '') from documento d
                    where d.timbrado and not d.elementocancelado and ((d.elemento = @elemento and d.idelemento = @idElemento)
                       or exists (select 1 from elementofactura e where e.iddocumentocontpaqi = d.iddocumentocontpaqi and e.idelemento = @idElemento and e.tipoelemento = @elemento))
                    union all
                    select c.uuid from cfdicomprobante c where c.idremision = @idElemento and @elemento = @remision and c.uuid is not null and c.estatus = @timbrado",
                    new { idElemento, elemento = (int)tipoElemento, remision = (int)TipoElemento.REMISION, timbrado = (int)EstatusCfdi.TIMBRADO }).ToList();
        }

        /// <summary>
        /// The element's stamped documents for the sales reports, one text per document:
        /// {serie}{folio}#folio#serie#idDocumentoContpaqi#fechaCreacion#elemento#idCliente#correo.
        /// </summary>
        public List<string> comprobanteElementoReporte(long idElemento, TipoElemento tipoElemento)
        {
            // concat_ws joins the eight parts with '#'. A document without a taxpayer gives
            // idCliente 0. The generic email wins over the taxpayer's unless it is empty, and the
            // database formats the date as day/month/year. Rows are ordered by document id, so the
            // oldest document comes first.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Query<string>(@"select concat_ws('#', d.serie || d.folio, d.folio, d.serie, d.iddocumentocontpaqi,
                        to_char(d.fechacreacion, 'dd/MM/yyyy'), d.elemento, coalesce(f.idcliente, 0), coalesce(nullif(d.correogenerico, ''), f.correo, ''))
                    from documento d left join datosfiscales f on f.iddatosfiscales = d.iddatosfiscales
                    where d.timbrado and not d.elementocancelado and ((d.elemento = @elemento and d.idelemento = @idElemento)
                       or exists (select 1 from elementofactura e where e.iddocumentocontpaqi = d.iddocumentocontpaqi and e.idelemento = @idElemento and e.tipoelemento = @elemento))
                    order by d.iddocumentocontpaqi", new { idElemento, elemento = (int)tipoElemento }).ToList();
        }

        #endregion

        #region Configuración

        /// <summary>
        /// The CONTPAQi setup of the system for this machine and branch. A row stored with an
        /// empty machine name serves every machine of the branch that has none of its own.
        /// </summary>
        public ConfiguracionContpaqi obtenerConfiguracionContpaqi(string sistema, string maquina, long idSucursal)
        {
            // maquina in (@maquina, '') fetches both the machine's own row and the shared one.
            // order by maquina desc puts any non-empty name before '', so limit 1 keeps the
            // machine's row. For example, with rows for 'CAJA1' and '', 'CAJA1' gets its own row
            // and 'CAJA2' gets the shared one. Only rows with estatus true count, and the result
            // is null when neither row exists.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.QueryFirstOrDefault<ConfiguracionContpaqi>(@"select * from configuracioncontpaqi
                    where sistema = @sistema and idsucursal = @idSucursal and maquina in (@maquina, '') and estatus
                    order by maquina desc limit 1", new { sistema, maquina, idSucursal });
        }

        /// <summary>Stores the setup under its system, machine and branch. Returns the rows stored.</summary>
        public int guardarConfiguracionContpaq(ConfiguracionContpaqi configuracion)
        {
            // Upsert on (sistema, maquina, idsucursal): saving the same key again overwrites every
            // other column instead of failing on the unique key. Null texts are stored as '', so
            // obtenerConfiguracionContpaqi never reads null in them. Returns 1 whether it inserted
            // or updated.
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Execute(@"insert into configuracioncontpaqi (sistema, maquina, idsucursal, tipo, url, serie, codigoconcepto,
                    idempresacontpaq, sdksistema, sdkusuario, sdkclave, sdkrutaejecutables, sdkrutaempresa, sdkrutareporte, sdkrutacomprobantes,
                    passwordemisor, sistemaorigen, estatus) values (@sistema, @maquina, @idSucursal, @tipo, coalesce(@url, ''), coalesce(@serie, ''),
                    coalesce(@codigoConcepto, ''), @idEmpresaContpaq, coalesce(@SdkSistema, ''), coalesce(@SdkUsuario, ''), coalesce(@SdkClave, ''),
                    coalesce(@SdkRutaEjecutables, ''), coalesce(@SdkRutaEmpresa, ''), coalesce(@SdkRutaReporte, ''), coalesce(@SdkRutaComprobantes, ''),
                    coalesce(@passwordEmisor, ''), @sistemaOrigen, @estatus)
                    on conflict (sistema, maquina, idsucursal) do update set tipo = excluded.tipo, url = excluded.url, serie = excluded.serie,
                    codigoconcepto = excluded.codigoconcepto, idempresacontpaq = excluded.idempresacontpaq, sdksistema = excluded.sdksistema,
                    sdkusuario = excluded.sdkusuario, sdkclave = excluded.sdkclave, sdkrutaejecutables = excluded.sdkrutaejecutables,
                    sdkrutaempresa = excluded.sdkrutaempresa, sdkrutareporte = excluded.sdkrutareporte, sdkrutacomprobantes = excluded.sdkrutacomprobantes,
                    passwordemisor = excluded.passwordemisor, sistemaorigen = excluded.sistemaorigen, estatus = excluded.estatus", configuracion);
        }

        /// <summary>Stores the branch's issuer (one per branch). Returns its id.</summary>
        public int guardarCfdiEmisor(CfdiEmisor emisor)
        {
            // Shared by the update. The creation user and date are written only by the insert, so
            // later saves keep the first creator.
            const string campos = @"rfc = @rfc, nombre = @nombre, regimen = @regimen, version = @version, serie = @serie,
                lugarexpedicion = @lugarExpedicion, lugarexpedicioncp = @lugarExpedicionCp, monedadefault = @monedaDefault, urlservicio = @urlServicio,
                apikey = @apiKey, rutacsdcer = @rutaCsdCer, rutacsdkey = @rutaCsdKey, claveprivada = @clavePrivada, rutacomprobantes = @rutaComprobantes,
                usuariomodificacion = @usuarioModificacion, fechamodificacion = @fechaModificacion";
            using (IDbConnection conexion = Conexion.abrir())
            {
                // The update runs first, and returning gives the id when the branch already has an
                // issuer. With no row, the scalar is null and ?? falls through to the insert. For
                // example, the first save for a branch inserts and returns the new id; every later
                // save updates that row and returns the same id.
                int idEmisor = conexion.ExecuteScalar<int?>("update cfdiemisor set " + campos + " where idsucursal = @idSucursal returning idemisor", emisor)
                    ?? conexion.ExecuteScalar<int>(@"insert into cfdiemisor (idsucursal, rfc, nombre, regimen, version, serie, lugarexpedicion,
                        lugarexpedicioncp, monedadefault, urlservicio, apikey, rutacsdcer, rutacsdkey, claveprivada, rutacomprobantes, usuariocreacion,
                        fechacreacion) values (@idSucursal, @rfc, @nombre, @regimen, @version, @serie, @lugarExpedicion, @lugarExpedicionCp, @monedaDefault,
                        @urlServicio, @apiKey, @rutaCsdCer, @rutaCsdKey, @clavePrivada, @rutaComprobantes, @usuarioCreacion, @fechaCreacion) returning idemisor", emisor);
                emisor.idEmisor = idEmisor;
                return idEmisor;
            }
        }

        #endregion

        #region Documentos CONTPAQi y secciones

        private const string condicionElemento = @"not d.elementocancelado and ((d.elemento = @elemento and d.idelemento = @idElemento)
            or exists (select 1 from elementofactura e where e.iddocumentocontpaqi = d.iddocumentocontpaqi and e.idelemento = @idElemento and e.tipoelemento = @elemento))";

        /// <summary>
        /// Flattens a document for guardarDocumento. An unset fechaElemento (the default DateTime)
        /// is stored as null, a missing datosFiscales as idDatosFiscales 0, and a null mensaje as
        /// ''. The same object serves the insert and both updates, and each statement reads only
        /// the names it needs.
        /// </summary>
        private static object parametrosDocumento(Documento documento) => new
        {
            documento.idDocumentoContpaqi, elemento = (int)documento.elemento, documento.idElemento, documento.consecutivoElemento,
            fechaElemento = documento.fechaElemento == default(DateTime) ? (DateTime?)null : documento.fechaElemento, documento.idSucursal,
            documento.sucursalElemento, idDatosFiscales = documento.datosFiscales?.idDatosFiscales ?? 0, documento.idEmpresaContpaq,
            documento.codigoConcepto, documento.serie, documento.folio, documento.moneda, documento.tipoCambio, documento.metodoPago,
            documento.formaPago, documento.regimenFiscal, documento.usoCfdi, documento.parcialidades, documento.observaciones, documento.monto,
            documento.razonSocialGenerica, documento.correoGenerico, documento.seccionada, documento.seccionadaLibre, documento.idSeccionFactura,
            documento.numeroSeccion, documento.timbrado, documento.documentosGenerados, documento.elementoPagado, documento.elementoCancelado,
            documento.rutaDocumentos, mensaje = documento.mensaje ?? "", documento.usuarioCreacion, documento.usuarioModificacion, documento.usuarioTimbrado
        };

        /// <summary>
        /// Stores a CONTPAQi document: a new one (id 0) gets its id, a stored one is rewritten. Its
        /// elements are stored with it, and its section, if any, is pointed at it. Returns the id.
        /// </summary>
        internal long guardarDocumento(Documento documento)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // Every column except the creator; fechamodificacion always takes the database
                // clock.
                const string columnas = @"elemento = @elemento, idelemento = @idElemento, consecutivoelemento = @consecutivoElemento,
                    fechaelemento = @fechaElemento, idsucursal = @idSucursal, sucursalelemento = @sucursalElemento, iddatosfiscales = @idDatosFiscales,
                    idempresacontpaq = @idEmpresaContpaq, codigoconcepto = @codigoConcepto, serie = @serie, folio = @folio, moneda = @moneda,
                    tipocambio = @tipoCambio, metodopago = @metodoPago, formapago = @formaPago, regimenfiscal = @regimenFiscal, usocfdi = @usoCfdi,
                    parcialidades = @parcialidades, observaciones = @observaciones, monto = @monto, razonsocialgenerica = @razonSocialGenerica,
                    correogenerico = @correoGenerico, seccionada = @seccionada, seccionadalibre = @seccionadaLibre, idseccionfactura = @idSeccionFactura,
                    numeroseccion = @numeroSeccion, timbrado = @timbrado, documentosgenerados = @documentosGenerados, elementopagado = @elementoPagado,
                    elementocancelado = @elementoCancelado, rutadocumentos = @rutaDocumentos, mensaje = @mensaje, usuariomodificacion = @usuarioModificacion,
                    fechamodificacion = now(), usuariotimbrado = @usuarioTimbrado";
                // A positive id is tried as an update. returning yields null when no row has that
                // id, so an unknown id falls through to the insert and gets a new id instead of
                // failing.
                long? id = documento.idDocumentoContpaqi > 0
                    ? conexion.ExecuteScalar<long?>("update documento set " + columnas + " where iddocumentocontpaqi = @idDocumentoContpaqi returning iddocumentocontpaqi", parametrosDocumento(documento))
                    : null;
                if (id == null)
                {
                    // The insert writes only the element and the creator. The new id is then put
                    // on the document, so the following update writes every other column through
                    // the same column list that a rewrite uses.
                    id = conexion.ExecuteScalar<long>("insert into documento (elemento, idelemento, usuariocreacion) values (@elemento, @idElemento, @usuarioCreacion) returning iddocumentocontpaqi",
                        parametrosDocumento(documento));
                    documento.idDocumentoContpaqi = id.Value;
                    conexion.Execute("update documento set " + columnas + " where iddocumentocontpaqi = @idDocumentoContpaqi", parametrosDocumento(documento));
                }
                // A null elementos leaves the stored links as they are, while an empty list
                // removes them all. For example, a document saved with elements 12 and 40 and then
                // saved with only 12 keeps only the link to 12.
                if (documento.elementos != null)
                {
                    conexion.Execute("delete from elementofactura where iddocumentocontpaqi = @id", new { id });
                    foreach (ElementoFactura elemento in documento.elementos)
                        conexion.Execute(@"insert into elementofactura (iddocumentocontpaqi, idelemento, tipoelemento, esprincipal, fechaelemento)
                            values (@id, @idElemento, @tipoElemento, @esPrincipal, @fechaElemento)",
                            new { id, elemento.idElemento, tipoElemento = (int)elemento.tipoElemento, elemento.esPrincipal, elemento.fechaElemento });
                }
                // The section takes the document's id, serie and folio. Its folio column holds
                // text, hence ToString, and its timbrado is stored as 1 or 0 while the document
                // keeps a bool.
                if (documento.idSeccionFactura > 0)
                    conexion.Execute(@"update seccionfactura set iddocumentocontpaq = @id, serie = @serie, folio = @folio, timbrado = @timbrado
                        where idseccionfactura = @idSeccionFactura",
                        new { id, documento.serie, folio = documento.folio.ToString(), timbrado = documento.timbrado ? 1 : 0, documento.idSeccionFactura });
                return id.Value;
            }
        }

        private static List<Documento> consultarDocumentos(IDbConnection conexion, string condicion, object parametros)
        {
            // d.iddatosfiscales is selected once more at the end. Dapper looks for a split column
            // from the end of the row, so DatosFiscales gets only that id and the document keeps
            // all of its own columns.
            List<Documento> documentos = conexion.Query<Documento, DatosFiscales, Documento>(
                "select d.*, d.iddatosfiscales from documento d where " + condicion,
                (documento, datosFiscales) => { documento.datosFiscales = datosFiscales; return documento; },
                parametros, splitOn: "iddatosfiscales").ToList();
            // Each document then costs two more queries, plus one query per section for its
            // products.
            foreach (Documento documento in documentos)
            {
                // esprincipal desc puts the principal element first, followed by the rest in
                // ascending id order.
                documento.elementos = conexion.Query<ElementoFactura>(
                    "select * from elementofactura where iddocumentocontpaqi = @idDocumentoContpaqi order by esprincipal desc, idelemento",
                    new { documento.idDocumentoContpaqi }).ToList();
                // The sections are those pointing at this document, plus every section of the same
                // element, including those whose iddocumentocontpaq is unset or belongs to another
                // document.
                documento.secciones = consultarSecciones(conexion,
                    "(s.iddocumentocontpaq = @idDocumentoContpaqi or (s.elemento = @elemento and s.idelemento = @idElemento))",
                    new { documento.idDocumentoContpaqi, elemento = (int)documento.elemento, documento.idElemento });
            }
            return documentos;
        }

        private static List<SeccionFactura> consultarSecciones(IDbConnection conexion, string condicion, object parametros)
        {
            // Sections come in number order, then by id. Each is marked exito = true, the flag
            // callers read after a save, and each gets its products.
            List<SeccionFactura> secciones = conexion.Query<SeccionFactura>(
                "select s.* from seccionfactura s where " + condicion + " order by s.numeroseccion, s.idseccionfactura", parametros).ToList();
            foreach (SeccionFactura seccion in secciones)
            {
                seccion.exito = true;
                seccion.productos = consultarProductos(conexion, "p.idseccionfactura = @idSeccionFactura", new { seccion.idSeccionFactura });
            }
            return secciones;
        }

        private static List<ProductoSeccionFactura> consultarProductos(IDbConnection conexion, string condicion, object parametros)
        {
            // Products come in insertion order by id; the condition must name the table as p.
            return conexion.Query<ProductoSeccionFactura>("select p.* from productoseccionfactura p where " + condicion + " order by p.idproductoseccionfactura", parametros).ToList();
        }

        /// <summary>
        /// The stored document: by its id when it has one, else the latest one of its element
        /// (also as part of a multi-element document). Null when none is stored.
        /// </summary>
        public Documento obtenerDocumentoContpaqi(Documento documento)
        {
            // With an id, the element is ignored. Without one, the result is the newest
            // uncancelled document of the element, found through condicionElemento. FirstOrDefault
            // gives null on an empty list.
            using (IDbConnection conexion = Conexion.abrir())
                return (documento.idDocumentoContpaqi > 0
                    ? consultarDocumentos(conexion, "d.iddocumentocontpaqi = @idDocumentoContpaqi", new { documento.idDocumentoContpaqi })
                    : consultarDocumentos(conexion, condicionElemento + " order by d.iddocumentocontpaqi desc limit 1",
                        new { elemento = (int)documento.elemento, documento.idElemento })).FirstOrDefault();
        }

        /// <summary>Stores the answer of an attempt on the document: its message, serie and folio.</summary>
        public void actualizarMensajeDocumentoContpaqi(Documento documento)
        {
            // coalesce keeps the stored serie when the answer has none, while folio is always
            // overwritten with whatever the document holds.
            using (IDbConnection conexion = Conexion.abrir())
                conexion.Execute(@"update documento set mensaje = @mensaje, serie = coalesce(@serie, serie), folio = @folio, fechamodificacion = now()
                    where iddocumentocontpaqi = @idDocumentoContpaqi", new { documento.mensaje, documento.serie, documento.folio, documento.idDocumentoContpaqi });
        }

        /// <summary>
        /// The stamped document the element belongs to, or null. consolidado tells that the
        /// document is another element's (a consolidated one), whose id is idElementoConsolidado.
        /// </summary>
        public ElementoFacturaDTO validarElementoExistenteTimbrado(long idElemento, TipoElemento tipoElemento)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // Only stamped, uncancelled documents count, and the newest one wins.
                Documento documento = conexion.QueryFirstOrDefault<Documento>("select d.* from documento d where d.timbrado and " + condicionElemento +
                    " order by d.iddocumentocontpaqi desc limit 1", new { elemento = (int)tipoElemento, idElemento });
                if (documento == null)
                    return null;
                // consolidado is true when the document's own element differs in type or id,
                // meaning the document reached this element only through elementofactura. For
                // example, ticket 40 stamped inside the document of remisión 12 gives consolidado
                // true, idElementoConsolidado 12, and a folio made of serie followed by folio,
                // such as 'A15'.
                return new ElementoFacturaDTO
                {
                    consolidado = documento.elemento != tipoElemento || documento.idElemento != idElemento,
                    idElementoConsolidado = documento.idElemento,
                    folio = documento.serie + documento.folio
                };
            }
        }

        /// <summary>The serie and concept of an earlier document of the element, or null when it has none.</summary>
        public FacturaElementoDTO validarExistenciaFactura(FacturaElementoDTO factura)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.QueryFirstOrDefault<FacturaElementoDTO>(@"select d.idelemento, d.elemento, d.serie, d.codigoconcepto from documento d
                    where d.elemento = @elemento and d.idelemento = @idElemento and not d.elementocancelado order by d.iddocumentocontpaqi desc limit 1",
                    new { elemento = (int)factura.elemento, factura.idElemento });
        }

        /// <summary>A new id for a free or consolidated invoice; these ids begin with "85".</summary>
        public long obtenerIdFacturaLibre(bool nueva)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.ExecuteScalar<long>("select nextval('facturalibre_seq')");
        }

        /// <summary>The products stored in the sections of a free invoice.</summary>
        public List<ProductoSeccionFactura> obtenerProductosOriginalesFacturaLibre(long idElemento)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return consultarProductos(conexion, "p.idseccionfactura in (select s.idseccionfactura from seccionfactura s where s.idelemento = @idElemento and s.eslibre)",
                    new { idElemento });
        }

        /// <summary>
        /// Inserts when idSeccionFactura is 0 and sets the new id on the section; otherwise updates
        /// the row. The update leaves the document, folio, timbrado, mensaje and creator as stored,
        /// since actualizarDatosSeccionFactura, actualizarResultado and guardarDocumento write
        /// those. It also keeps the stored control when none is passed. An unset fechaCreacion
        /// becomes the local time.
        /// </summary>
        private static void guardarSeccion(IDbConnection conexion, SeccionFactura seccion, long? idControlFactura = null)
        {
            var parametros = new
            {
                seccion.idSeccionFactura, seccion.idDocumentoContpaq, elemento = (int)seccion.elemento, seccion.idElemento, seccion.numeroSeccion,
                seccion.serie, folio = seccion.folio ?? "", seccion.monto, seccion.timbrado, seccion.esLibre, seccion.mensaje, seccion.usuarioCreacion,
                fechaCreacion = seccion.fechaCreacion == default(DateTime) ? DateTime.Now : seccion.fechaCreacion, idControlFactura
            };
            if (seccion.idSeccionFactura == 0)
                seccion.idSeccionFactura = conexion.ExecuteScalar<long>(@"insert into seccionfactura (iddocumentocontpaq, elemento, idelemento, numeroseccion,
                    serie, folio, monto, timbrado, eslibre, mensaje, usuariocreacion, fechacreacion, idcontrolfactura) values (@idDocumentoContpaq, @elemento,
                    @idElemento, @numeroSeccion, @serie, @folio, @monto, @timbrado, @esLibre, @mensaje, @usuarioCreacion, @fechaCreacion, @idControlFactura)
                    returning idseccionfactura", parametros);
            else
                conexion.Execute(@"update seccionfactura set elemento = @elemento, idelemento = @idElemento, numeroseccion = @numeroSeccion, serie = @serie,
                    monto = @monto, eslibre = @esLibre, idcontrolfactura = coalesce(@idControlFactura, idcontrolfactura) where idseccionfactura = @idSeccionFactura", parametros);
            // Set after the write so the caller sees '', as stored, rather than null.
            seccion.folio = seccion.folio ?? "";
            // Products are deleted and inserted again, each taking the section's id and number; a
            // null considerar is stored as '1'.
            conexion.Execute("delete from productoseccionfactura where idseccionfactura = @idSeccionFactura", new { seccion.idSeccionFactura });
            foreach (ProductoSeccionFactura producto in seccion.productos ?? new List<ProductoSeccionFactura>())
            {
                producto.idSeccionFactura = seccion.idSeccionFactura;
                conexion.Execute(@"insert into productoseccionfactura (idseccionfactura, numeroseccion, idremisionticket, idproducto, codigointerno, descripcion,
                    cantidad, cantidadventa, precio, iva, total, productoreferencia, consecutivopromocion, idincidenciacliente, considerar)
                    values (@idSeccionFactura, @numeroSeccion, @idRemisionTicket, @idProducto, @codigoInterno, @descripcion, @cantidad, @cantidadVenta,
                    @precio, @iva, @total, @productoReferencia, @consecutivoPromocion, @idIncidenciaCliente, coalesce(@considerar, '1'))",
                    new { producto.idSeccionFactura, numeroSeccion = seccion.numeroSeccion, producto.idRemisionTicket, producto.idProducto,
                        producto.codigoInterno, producto.descripcion, producto.cantidad, producto.cantidadVenta, producto.precio,
                        producto.iva, producto.total, producto.productoReferencia,
                        producto.consecutivoPromocion,
                        producto.idIncidenciaCliente, producto.considerar });
            }
        }

        /// <summary>Stores a section with its products; exito tells whether it was stored (mensaje says why not).</summary>
        public SeccionFactura guardarSeccionFactura(SeccionFactura seccion)
        {
            // Failures are not thrown: exito becomes false and mensaje holds the exception text,
            // so callers must test exito.
            try
            {
                using (IDbConnection conexion = Conexion.abrir())
                    guardarSeccion(conexion, seccion);
                seccion.exito = true;
            }
            catch (Exception ex)
            {
                seccion.exito = false;
                seccion.mensaje = ex.Message;
            }
            return seccion;
        }

        /// <summary>Stores every section of an invoice in one transaction; null when that fails.</summary>
        public List<SeccionFactura> procesarSecciones(List<SeccionFactura> secciones, bool esLibre)
        {
            try
            {
                using (IDbConnection conexion = Conexion.abrir())
                {
                    conexion.Open();
                    using (IDbTransaction transaccion = conexion.BeginTransaction())
                    {
                        // esLibre is set on every section before it is saved, and the commit comes
                        // only after all sections are saved.
                        foreach (SeccionFactura seccion in secciones)
                        {
                            seccion.esLibre = esLibre;
                            guardarSeccion(conexion, seccion);
                            seccion.exito = true;
                        }
                        transaccion.Commit();
                    }
                }
                return secciones;
            }
            catch
            {
                // Any failure returns null instead of the list; sections saved before the failure
                // keep the ids set on their objects.
                return null;
            }
        }

        /// <summary>Stores the CONTPAQi document, folio and stamp flag a section got.</summary>
        public void actualizarDatosSeccionFactura(SeccionFactura seccion)
        {
            // coalesce keeps the stored folio when the section has none; the serie, products and
            // message are not touched.
            using (IDbConnection conexion = Conexion.abrir())
                conexion.Execute(@"update seccionfactura set iddocumentocontpaq = @idDocumentoContpaq, folio = coalesce(@folio, folio), timbrado = @timbrado
                    where idseccionfactura = @idSeccionFactura", new { seccion.idDocumentoContpaq, seccion.folio, seccion.timbrado, seccion.idSeccionFactura });
        }

        /// <summary>Stores the outcome the invoicing server reported for a section, and on its document.</summary>
        public void actualizarResultado(SeccionFactura seccion)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // serie and folio keep their stored values when the answer carries none, while
                // timbrado and mensaje are always overwritten.
                conexion.Execute(@"update seccionfactura set iddocumentocontpaq = @idDocumentoContpaq, serie = coalesce(@serie, serie),
                    folio = coalesce(@folio, folio), timbrado = @timbrado, mensaje = @mensaje where idseccionfactura = @idSeccionFactura",
                    new { seccion.idDocumentoContpaq, seccion.serie, seccion.folio, seccion.timbrado, seccion.mensaje, seccion.idSeccionFactura });
                // The document is updated only when the section carries it and has an id. The
                // section's int timbrado becomes the document's bool, which is true only for 1,
                // and a null user keeps the stored one.
                if (seccion.documento != null && seccion.idDocumentoContpaq > 0)
                    conexion.Execute(@"update documento set timbrado = @timbrado, documentosgenerados = @documentosGenerados, mensaje = @mensaje,
                        usuariotimbrado = coalesce(@usuarioTimbrado, usuariotimbrado), fechamodificacion = now() where iddocumentocontpaqi = @idDocumentoContpaq",
                        new { timbrado = seccion.timbrado == 1, seccion.documento.documentosGenerados, seccion.mensaje, seccion.documento.usuarioTimbrado, seccion.idDocumentoContpaq });
            }
        }

        /// <summary>The invoice control that holds the element (or the free invoice), with its elements, sections and products; null when none.</summary>
        public ControlFactura obtenerControlFactura(long idElemento, bool esLibre)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // A control matches when the element is one of its elements, or when one of its
                // sections names the element with the same eslibre flag. The newest control wins.
                ControlFactura control = conexion.QueryFirstOrDefault<ControlFactura>(@"select c.* from controlfactura c
                    where exists (select 1 from controlfacturaelemento e where e.idcontrolfactura = c.idcontrolfactura and e.idelemento = @idElemento)
                       or exists (select 1 from seccionfactura s where s.idcontrolfactura = c.idcontrolfactura and s.idelemento = @idElemento and s.eslibre = @esLibre)
                    order by c.idcontrolfactura desc limit 1", new { idElemento, esLibre });
                if (control == null)
                    return null;
                // The id is read again through codigoFacturacion and then used for every child
                // query.
                long idControlFactura = conexion.ExecuteScalar<long>("select idcontrolfactura from controlfactura where codigofacturacion = @codigoFacturacion", control);
                // Rows come back as dynamic objects and are mapped by hand: tipoelemento goes
                // through int to TipoElemento, and a null fechaelemento becomes default(DateTime).
                // Principal elements come first.
                control.elementos = conexion.Query(@"select * from controlfacturaelemento where idcontrolfactura = @idControlFactura
                    order by esprincipal desc, idcontrolfacturaelemento", new { idControlFactura })
                    .Select(e => new ControlFacturaElemento
                    {
                        idControlFacturaElemento = (long)e.idcontrolfacturaelemento, idControlFactura = (long)e.idcontrolfactura,
                        idElemento = (long)e.idelemento, tipoElemento = (TipoElemento)(int)e.tipoelemento, folio = (string)e.folio,
                        fechaElemento = e.fechaelemento ?? default(DateTime), codigoFacturacion = (string)e.codigofacturacion,
                        esPrincipal = (int)e.esprincipal, monto = (double)e.monto
                    }).ToList();
                control.secciones = consultarSecciones(conexion, "s.idcontrolfactura = @idControlFactura", new { idControlFactura });
                // Only sections with a document id get their document. It is loaded through
                // consultarDocumentos, so it also carries its own elements and sections.
                foreach (SeccionFactura seccion in control.secciones.Where(s => s.idDocumentoContpaq > 0))
                    seccion.documento = consultarDocumentos(conexion, "d.iddocumentocontpaqi = @idDocumentoContpaq", new { seccion.idDocumentoContpaq }).FirstOrDefault();
                return control;
            }
        }

        /// <summary>
        /// Stores an invoice control (under its codigoFacturacion) with its elements, and each section
        /// with its document and products. The sections come back with their ids; on failure none.
        /// </summary>
        public ControlFactura guardarDocumentoFactura(ControlFactura control)
        {
            try
            {
                using (IDbConnection conexion = Conexion.abrir())
                {
                    // Upsert on codigoFacturacion: saving the same code again reuses its control
                    // and updates the process flags, while the type, creator and date keep their
                    // first values.
                    long idControlFactura = conexion.ExecuteScalar<long>(@"insert into controlfactura (codigofacturacion, tipoelemento, proceso, sologuardar,
                        omitirmensajes, idsucursaldestinoproceso, usuariocreacion, fechacreacion) values (@codigoFacturacion, @tipoElemento, @proceso,
                        @soloGuardar, @omitirMensajes, @idSucursalDestinoProceso, @usuarioCreacion, @fechaCreacion)
                        on conflict (codigofacturacion) do update set proceso = excluded.proceso, sologuardar = excluded.sologuardar,
                        omitirmensajes = excluded.omitirmensajes, idsucursaldestinoproceso = excluded.idsucursaldestinoproceso returning idcontrolfactura",
                        new { control.codigoFacturacion, tipoElemento = (int)control.tipoElemento, proceso = (int)control.proceso, control.soloGuardar,
                            control.omitirMensajes, control.idSucursalDestinoProceso, control.usuarioCreacion, control.fechaCreacion });
                    // The control's elements are replaced wholly, and each inserted element gets
                    // its new id back on the object.
                    conexion.Execute("delete from controlfacturaelemento where idcontrolfactura = @idControlFactura", new { idControlFactura });
                    foreach (ControlFacturaElemento elemento in control.elementos ?? new List<ControlFacturaElemento>())
                        elemento.idControlFacturaElemento = conexion.ExecuteScalar<long>(@"insert into controlfacturaelemento (idcontrolfactura, idelemento,
                            tipoelemento, folio, fechaelemento, codigofacturacion, esprincipal, monto) values (@idControlFactura, @idElemento, @tipoElemento,
                            @folio, @fechaElemento, @codigoFacturacion, @esPrincipal, @monto) returning idcontrolfacturaelemento",
                            new { idControlFactura, idElemento = Convert.ToInt64(elemento.idElemento), tipoElemento = Convert.ToInt32(elemento.tipoElemento),
                                elemento.folio, elemento.fechaElemento, elemento.codigoFacturacion, esPrincipal = Convert.ToInt32(elemento.esPrincipal),
                                monto = Convert.ToDouble(elemento.monto) });
                    // A section or document that names no element is the control's: its one element, else (a Factura Libre, or several
                    // elements, listed on each document) an id of the control's own, kept from its first save, as the Nueva screen numbers them.
                    List<ControlFacturaElemento> elementos = control.elementos ?? new List<ControlFacturaElemento>();
                    // Looked up only when a section needs it, so a save whose sections all name theirs draws no number.
                    var idElemento = new Lazy<long>(() => elementos.Count == 1 ? elementos[0].idElemento
                        : conexion.ExecuteScalar<long?>("select max(idelemento) from seccionfactura where idcontrolfactura = @idControlFactura and idelemento <> 0",
                            new { idControlFactura }) ?? obtenerIdFacturaLibre(true));
                    foreach (SeccionFactura seccion in control.secciones ?? new List<SeccionFactura>())
                    {
                        // For example, a control with the single element 501 gives its id-less
                        // sections 501. With several elements, a resave reuses the highest id its
                        // sections already hold, and a first save draws one id from
                        // obtenerIdFacturaLibre that all its sections share.
                        seccion.idElemento = seccion.idElemento == 0 ? idElemento.Value : seccion.idElemento;
                        // Saved with the control's id, so obtenerControlFactura finds the section
                        // through idcontrolfactura.
                        guardarSeccion(conexion, seccion, idControlFactura);
                        if (seccion.documento != null)
                        {
                            // The document falls back to its section's element when it names none.
                            seccion.documento.idElemento = seccion.documento.idElemento == 0 ? seccion.idElemento : seccion.documento.idElemento;
                            // With several elements, the document lists them all, so
                            // guardarDocumento stores them in elementofactura and
                            // condicionElemento finds the document from any of them. With one
                            // element, the document's elementos stay as the caller set them.
                            if (elementos.Count > 1)
                                seccion.documento.elementos = elementos.Select(e => new ElementoFactura { idElemento = e.idElemento, tipoElemento = e.tipoElemento,
                                    esPrincipal = e.esPrincipal, fechaElemento = e.fechaElemento }).ToList();
                            // A section saved without a folio gets the next one of its serie, which it is stamped with.
                            if (seccion.documento.folio == 0)
                                seccion.documento.folio = conexion.ExecuteScalar<int>("select coalesce(max(folio), 0) + 1 from documento where serie = @serie",
                                    new { seccion.documento.serie });
                            // The document is tied to the section just saved and reuses the
                            // section's document id, so a resave rewrites that document instead of
                            // adding a new one.
                            seccion.documento.idSeccionFactura = seccion.idSeccionFactura;
                            seccion.documento.idDocumentoContpaqi = seccion.idDocumentoContpaq;
                            // guardarDocumento opens its own connection and also points the
                            // section row at the document; the section then keeps the id, and the
                            // folio as text.
                            seccion.idDocumentoContpaq = guardarDocumento(seccion.documento);
                            seccion.folio = seccion.documento.folio.ToString();
                        }
                        seccion.exito = true;
                    }
                }
            }
            catch
            {
                // Failure shows only as null secciones: the exception is dropped, and the
                // control's other values are returned as they were.
                control.secciones = null;
            }
            return control;
        }

        /// <summary>
        /// Payment-form check of the elements (ids as the screens send them, quoted): true when one
        /// of their payments was made in the chosen SAT payment form.
        /// </summary>
        public bool validarFormaPago(List<string> elementos, string formaPago)
        {
            // Quotes are trimmed before parsing, so a quoted 123 gives 123; an id that is not a
            // number throws FormatException. to_char with 'FM00' writes the payment form as two
            // digits without a leading blank, so 3 gives '03', which is compared with the
            // two-digit SAT code.
            long[] ids = elementos.Select(e => long.Parse(e.Trim('\''))).ToArray();
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.ExecuteScalar<bool>("select exists (select 1 from pago where idelemento = any(@ids) and to_char(idformapago, 'FM00') = @formaPago)",
                    new { ids, formaPago });
        }

        /// <summary>The problems of the products to invoice (codes as the screens send them, quoted), one per line; empty when none.</summary>
        public string validarProductosFactura(List<string> codigos)
        {
            // A null list is treated as empty and gives ''. Codes are compared exactly after their
            // quotes are trimmed. For example, A1 and B2 with only A1 registered give one line,
            // for B2; a missing code sent twice is reported twice.
            string[] codigosInternos = (codigos ?? new List<string>()).Select(c => c.Trim('\'')).ToArray();
            using (IDbConnection conexion = Conexion.abrir())
            {
                List<string> registrados = conexion.Query<string>("select codigointerno from producto where codigointerno = any(@codigosInternos)",
                    new { codigosInternos }).ToList();
                return string.Concat(codigosInternos.Where(c => !registrados.Contains(c)).Select(c => $"El producto {c} no está registrado.\n"));
            }
        }

        #endregion

        #region Listado de comprobantes

        private const string consultaComprobantesContpaq = @"select d.idelemento as ""idElemento"",
            coalesce(nullif(d.razonsocialgenerica, ''), f.nombrerazonsocial, '') as ""nombre"", d.elemento as ""elemento"",
            d.consecutivoelemento as ""consecutivoElemento"", d.serie as ""serie"", d.folio as ""folio"", d.fechacreacion as ""fechaCreacion"",
            d.monto as ""monto"", coalesce(nullif(d.correogenerico, ''), f.correo, '') as ""correo"", case when d.timbrado then 'Si' else 'No' end as ""timbrado"",
            d.iddocumentocontpaqi as ""idDocumento"", coalesce(f.idcliente, 0) as ""idCliente"", d.fechaelemento as ""fechaElemento"",
            d.mensaje as ""mensaje"", d.sucursalelemento::text as ""sucursal"", d.iddocumentocontpaqi as ""idDocumentoContpaqi"",
            d.idsucursal as ""idSucursalOrigen"", d.seccionada as ""seccionada"", d.formapago as ""formaPago"", d.usuariocreacion as ""usuarioCreacion"",
            d.iddatosfiscales as ""idDatosFiscales"", d.rutadocumentos as ""rutaDocumentos"",
            exists (select 1 from seccionfactura s where s.iddocumentocontpaq = d.iddocumentocontpaqi and s.idcontrolfactura is not null) as ""nuevoProceso""
            from documento d left join datosfiscales f on f.iddatosfiscales = d.iddatosfiscales
            where (@buscarFolio and (d.folio = @consecutivo or d.consecutivoelemento = @consecutivo)
                or not @buscarFolio and (@desdeInicio or d.fechacreacion >= @fechaInicio) and d.fechacreacion < @fechaFin)
              and (@idDatosFiscales = 0 or d.iddatosfiscales = @idDatosFiscales)
            order by d.fechacreacion desc";

        /// <summary>
        /// fechaInicio is cut to midnight and fechaFin moves to the next midnight, compared with
        /// &lt;, so every time on the last day counts.
        /// </summary>
        private static object parametrosReporte(ReporteDTO reporte) => new
        {
            reporte.buscarFolio, reporte.consecutivo, reporte.desdeInicio, fechaInicio = reporte.fechaInicio.Date,
            fechaFin = reporte.fechaFin.Date.AddDays(1), reporte.idDatosFiscales
        };

        /// <summary>The CONTPAQi documents of the date range (or of a folio or element consecutive), optionally of one taxpayer.</summary>
        public IEnumerable<CatalogoComprobantes> obtenerComprobantesContpaq(ReporteDTO reporte)
        {
            List<CatalogoComprobantes> comprobantes;
            using (IDbConnection conexion = Conexion.abrir())
                comprobantes = conexion.Query<CatalogoComprobantes>(consultaComprobantesContpaq, parametrosReporte(reporte)).ToList();
            // The screen narrows the list by the text in filtro.
            foreach (CatalogoComprobantes comprobante in comprobantes)
            {
                // Null parts become empty text in the interpolation.
                comprobante.filtro = $"{comprobante.nombre} {comprobante.serie}{comprobante.folio} {comprobante.consecutivoElemento} {comprobante.correo}";
            }
            return comprobantes;
        }

        /// <summary>The same rows as obtenerComprobantesContpaq, as a table in reporte.</summary>
        public ReporteDTO obtenerComprobantesContpaqReporte(ReporteDTO reporte)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                reporte.reporte = new DataTable();
                // Uses the same query and parameters as the list, so the quoted aliases become the
                // table's column names.
                reporte.reporte.Load(conexion.ExecuteReader(consultaComprobantesContpaq, parametrosReporte(reporte)));
                return reporte;
            }
        }

        /// <summary>The elements of the documents of a multi-element invoice.</summary>
        public DataTable consultaElementosFactura(long idElemento)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                DataTable elementos = new DataTable();
                // Matched by the document's own idelemento only, with principal elements first.
                elementos.Load(conexion.ExecuteReader(@"select e.idelemento as ""idElemento"", e.tipoelemento as ""tipoElemento"",
                    e.fechaelemento as ""fechaElemento"", e.esprincipal as ""esPrincipal"", d.serie as ""serie"", d.folio as ""folio""
                    from elementofactura e join documento d on d.iddocumentocontpaqi = e.iddocumentocontpaqi
                    where d.idelemento = @idElemento order by e.esprincipal desc, e.idelemento", new { idElemento }));
                return elementos;
            }
        }

        /// <summary>Frees an element from its invoices so that a new CFDI can be made for it. True when something was unlinked.</summary>
        public bool desligarFacturaElemento(long idElemento, TipoElemento tipoElemento)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // Documents are flagged, not deleted. They stay in the listings, while
                // condicionElemento and the element lookups stop seeing them.
                int filas = conexion.Execute("update documento set elementocancelado = true where elemento = @elemento and idelemento = @idElemento and not elementocancelado",
                    new { elemento = (int)tipoElemento, idElemento });
                // The links are deleted, and the counts from both statements add up; for example,
                // one document and two links give 3, so the result is true.
                filas += conexion.Execute("delete from elementofactura where tipoelemento = @elemento and idelemento = @idElemento", new { elemento = (int)tipoElemento, idElemento });
                return filas > 0;
            }
        }

        /// <summary>The main element of a document's invoice control (or the document's own element); null when the document is not stored.</summary>
        public ControlFacturaDTO obtenerDocumentoPrincipal(long idDocumentoContpaqi, long idElemento, TipoElemento tipoElemento)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                // The first query takes the control's elements through any section pointing at the
                // document, principal first. When no control holds the document, the second query
                // takes the document's own element with control id 0. The ::bigint cast makes both
                // queries give a long for the casts below.
                var principal = conexion.QueryFirstOrDefault(@"select e.idcontrolfactura, e.idelemento, e.tipoelemento from controlfacturaelemento e
                    join seccionfactura s on s.idcontrolfactura = e.idcontrolfactura
                    where s.iddocumentocontpaq = @idDocumentoContpaqi order by e.esprincipal desc limit 1", new { idDocumentoContpaqi })
                    ?? conexion.QueryFirstOrDefault(@"select 0::bigint as idcontrolfactura, idelemento, elemento as tipoelemento from documento
                    where iddocumentocontpaqi = @idDocumentoContpaqi", new { idDocumentoContpaqi });
                if (principal == null)
                    return null;
                return new ControlFacturaDTO { idControlFactura = (long)principal.idcontrolfactura, idElemento = (long)principal.idelemento, elementoFacturado = (TipoElemento)(int)principal.tipoelemento };
            }
        }

        #endregion

        #region Programación de facturas

        /// <summary>
        /// Shared by the insert and both updates. Unset dates become null so that the insert's
        /// coalesce can fill fechaElemento; estatus goes as its integer and mensaje as its text.
        /// </summary>
        private static object parametrosProgramacion(ProgramacionFactura programacion) => new
        {
            programacion.codigoFacturacion, elemento = (int)programacion.elemento, programacion.idElemento, programacion.consecutivo,
            fechaElemento = programacion.fechaElemento == default(DateTime) ? (DateTime?)null : programacion.fechaElemento, programacion.idDatosFiscales,
            programacion.idSucursal, estatus = (int)programacion.estatus, programacion.intentos, programacion.enviarCorreo, programacion.correo,
            programacion.regimenFiscal, programacion.usoCfdi, programacion.metodoPago, programacion.formaPago, programacion.codigoPostal,
            programacion.moneda, programacion.programacionCliente, programacion.idDocumentoContpaq, mensaje = programacion.mensaje?.ToString(),
            programacion.usuarioCreacion, programacion.fechaCreacion, programacion.usuarioModificacion,
            fechaModificacion = programacion.fechaModificacion == default(DateTime) ? (DateTime?)null : programacion.fechaModificacion
        };

        /// <summary>
        /// Stores a schedule. One tied to its remisión or ticket without that element's consecutivo and date (the batch's copy of
        /// a customer's request carries only the element's id) takes them from the element. On failure it comes back in
        /// PendienteMasDatos, the status the screens read as "not stored".
        /// </summary>
        public ProgramacionFactura registrarProgramacionFactura(ProgramacionFactura programacion)
        {
            try
            {
                var parametros = new DynamicParameters(parametrosProgramacion(programacion));
                // Merges the schedule's values with the integers of the two element types that the
                // subqueries compare @elemento against.
                parametros.AddDynamicParams(new { remision = (int)TipoElemento.REMISION, ticket = (int)TipoElemento.TICKET });
                using (IDbConnection conexion = Conexion.abrir())
                    conexion.Execute(@"insert into programacionfactura (codigofacturacion, elemento, idelemento, consecutivo, fechaelemento, iddatosfiscales,
                        idsucursal, estatus, intentos, enviarcorreo, correo, regimenfiscal, usocfdi, metodopago, formapago, codigopostal, moneda,
                        programacioncliente, iddocumentocontpaq, mensaje, usuariocreacion, fechacreacion) values (@codigoFacturacion, @elemento, @idElemento,
                        coalesce(nullif(@consecutivo, 0), (select consecutivo from remision where @elemento = @remision and idremision = @idElemento),
                            (select consecutivo from ticket where @elemento = @ticket and idticket = @idElemento), 0),
                        coalesce(@fechaElemento, (select fechacreacion from remision where @elemento = @remision and idremision = @idElemento),
                            (select fechacreacion from ticket where @elemento = @ticket and idticket = @idElemento)),
                        @idDatosFiscales, @idSucursal, @estatus, @intentos, @enviarCorreo, @correo, @regimenFiscal, @usoCfdi,
                        @metodoPago, @formaPago, @codigoPostal, @moneda, @programacionCliente, @idDocumentoContpaq, @mensaje, @usuarioCreacion, @fechaCreacion)",
                        parametros);
            }
            catch
            {
                // Any failure is reported only through the status; the exception itself is
                // dropped.
                programacion.estatus = EstatusCfdi.PendienteMasDatos;
            }
            return programacion;
        }

        private const string consultaProgramacion = "select * from programacionfactura ";

        /// <summary>The schedule made from a billing code (the program's own, not the customer's request), or null.</summary>
        public ProgramacionFactura buscarProgramacionCodigoFactura(string codigoFacturacion)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.QueryFirstOrDefault<ProgramacionFactura>(consultaProgramacion +
                    "where codigofacturacion = @codigoFacturacion and not programacioncliente order by idprogramacionfactura desc limit 1", new { codigoFacturacion });
        }

        /// <summary>The program's own schedule of an element, or null.</summary>
        public ProgramacionFactura validarElementoProgramacionFactura(TipoElemento elemento, long idElemento)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.QueryFirstOrDefault<ProgramacionFactura>(consultaProgramacion +
                    "where elemento = @elemento and idelemento = @idElemento and not programacioncliente order by idprogramacionfactura desc limit 1",
                    new { elemento = (int)elemento, idElemento });
        }

        /// <summary>
        /// Schedules created in the date range: the customers' requests (programacionCliente) or the
        /// program's own, of the branch when one is given, without the stamped ones (excluirTimbradas)
        /// and without those tried three times already (excluirIntentos).
        /// </summary>
        public IEnumerable<ProgramacionFactura> listadoProgramacion(ReporteDTO reporte)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Query<ProgramacionFactura>(consultaProgramacion + @"where fechacreacion >= @fechaInicio and fechacreacion <= @fechaFin
                    and programacioncliente = @programacionCliente and (@idSucursal = 0 or idsucursal = @idSucursal)
                    and (not @excluirTimbradas or estatus <> @timbrado) and (not @excluirIntentos or intentos < 3) order by idprogramacionfactura",
                    new { fechaInicio = reporte.fechaInicio.Date, reporte.fechaFin, reporte.programacionCliente, idSucursal = reporte.sucursal?.idSucursal ?? 0,
                        reporte.excluirTimbradas, reporte.excluirIntentos, timbrado = (int)EstatusCfdi.TIMBRADO }).ToList();
        }

        /// <summary>Stores the outcome of an attempt on the program's schedule of the element; one more attempt is counted.</summary>
        public void actualizarProgramacionFactura(ProgramacionFactura programacion)
        {
            using (IDbConnection conexion = Conexion.abrir())
                conexion.Execute(@"update programacionfactura set estatus = @estatus, iddocumentocontpaq = @idDocumentoContpaq, mensaje = @mensaje,
                    intentos = intentos + 1, usuariomodificacion = @usuarioModificacion, fechamodificacion = @fechaModificacion
                    where elemento = @elemento and idelemento = @idElemento and not programacioncliente", parametrosProgramacion(programacion));
        }

        /// <summary>Gives the customer's request of the billing code the element found for it. Returns the rows changed.</summary>
        public int actualizarProgramacionFacturaIdElementoCliente(ProgramacionFactura programacion)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.Execute(@"update programacionfactura set idelemento = @idElemento, usuariomodificacion = @usuarioCreacion, fechamodificacion = now()
                    where codigofacturacion = @codigoFacturacion and programacioncliente", parametrosProgramacion(programacion));
        }

        /// <summary>The element a billing code was given for, or null.</summary>
        public CodigoFactura buscarCodigoFactura(string codigoFacturacion)
        {
            using (IDbConnection conexion = Conexion.abrir())
                return conexion.QueryFirstOrDefault<CodigoFactura>("select * from codigofactura where codigofacturacion = @codigoFacturacion", new { codigoFacturacion });
        }

        #endregion
    }
}
