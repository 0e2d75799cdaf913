-- Catalogues, users, security and configuration (part catalogos).
-- A table per entity, columns named as its properties; a property holding another entity becomes
-- that entity's id column. Enumerations are stored as their integer value (estatus 0 = EstatusEntidad.Activo).

create table pais (idpais serial primary key, descripcion text not null, estatus int not null default 0);
create table estado (idestado serial primary key, descripcion text not null, idpais int not null default 1, estatus int not null default 0);
create table municipio (idmunicipio serial primary key, descripcion text not null, idestado int not null, estatus int not null default 0);
create table ciudad (idciudad serial primary key, descripcion text not null, idestado int not null, estatus int not null default 0);

create table colonia (
    idcolonia bigserial primary key, descripcion text not null, codigopostal text not null default '',
    idpais int not null default 1, idestado int not null, idmunicipio int not null,
    parametro double precision not null default 0, flete double precision not null default 0,
    fletedomingo double precision not null default 0, kilometros double precision not null default 0,
    costokm double precision not null default 0, tipo int not null default 0, estatus int not null default 0,
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());
create table zonacolonia (idcolonia bigint not null, idsucursal bigint not null, zona text not null, primary key (idcolonia, idsucursal));
-- Rates by distance: the row whose range holds the kilometres gives the colonia's prices.
create table parametrocolonia (
    idparametrocolonia serial primary key, kilometrosinicio double precision not null, kilometrosfin double precision not null,
    parametro double precision not null, envio double precision not null, enviodomingofestivo double precision not null,
    costokm double precision not null);

create table tipopersona (idtipopersona serial primary key, tipopersona char(1) not null, descripcion text not null);
create table persona (
    idpersona bigserial primary key, nombre text not null default '', apellidopaterno text not null default '',
    apellidomaterno text not null default '', idtipopersona int not null default 1,
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());
create table telefono (idtelefono bigserial primary key, idpersona bigint, numero text not null default '');

create table segmentocliente (idsegmentocliente serial primary key, descripcion text not null);
create table cliente (
    idcliente bigserial primary key, idpersona bigint not null, telefono text not null default '', celular text not null default '',
    correo text not null default '', recibe text not null default '', alerta text not null default '',
    aplicacredito boolean not null default false, creditomaximo double precision not null default 0,
    idsegmentocliente int not null default 1, estatus int not null default 0, idempleado bigint,
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());
create table incidenciacliente (
    idincidenciacliente bigserial primary key, idcliente bigint not null, tipo int not null default 0,
    monto double precision not null default 0, estatus int not null default 0);

create table domicilio (
    iddomicilio bigserial primary key, idpersona bigint not null, calle text not null default '', numero text not null default '',
    idpais int not null default 1, idestado int, idmunicipio int, idcolonia bigint,
    entrecalles text not null default '', referencias text not null default '', comentarios text not null default '',
    tipodomicilio int not null default 0, origendomicilio int not null default 0, esprincipal int not null default 0,
    activa boolean not null default true, esempresa boolean not null default false,
    cliente text not null default '', telefono text not null default '', celular text not null default '',
    recibe text not null default '', urlmaps text not null default '',
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());

create table datosfiscales (
    iddatosfiscales bigserial primary key, idcliente bigint not null default 0, rfc text not null,
    nombrerazonsocial text not null default '', regimenfiscal text not null default '', usocfdi text not null default '',
    idpais int not null default 1, idestado int, idmunicipio int, idciudad int,
    colonia text not null default '', codigopostal text not null default '', calle text not null default '',
    numeroexterior text not null default '', numerointerior text not null default '', telefono text not null default '',
    correo text not null default '', correo2 text not null default '', correo3 text not null default '',
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());
create table correodatosfiscales (
    idcorreodatosfiscales bigserial primary key, iddatosfiscales bigint not null, correo text not null,
    fechacreacion timestamp not null default now());

create table producto (
    idproducto bigserial primary key, codigointerno text not null, descripcion text not null default '',
    descripcion2 text not null default '', idproductoreferencia bigint, cantidadventa double precision not null default 1,
    preciocompra double precision not null default 0, precioventa double precision not null default 0,
    iva double precision not null default 0.16, peso double precision not null default 0,
    idunidad int, imagen text, estatus int not null default 0, comentarios text not null default '',
    fechamodificacion timestamp not null default now(), usuariomodificacion text);
create table productosucursal (
    idproducto bigint not null, idsucursal bigint not null, existencia double precision not null default 0,
    reorden double precision not null default 0, ubicacion text not null default '', estatus int not null default 0,
    promedioventadiario double precision not null default 0, clasificacion text not null default '',
    fechamodificacion timestamp not null default now(), primary key (idproducto, idsucursal));

create table proveedor (idproveedor bigserial primary key, idpersona bigint not null, estatus int not null default 0);
create table proveedorproducto (
    idproveedorproducto bigserial primary key, idproveedor bigint not null, idproducto bigint not null,
    preciocompra double precision not null default 0);

create table sucursal (
    idsucursal bigserial primary key, descripcion text not null, abreviatura text not null default '',
    idestado int, idcatalogogenerico bigint not null default 0, estatus int not null default 0);
create table configuracionsucursal (
    idconfiguracionsucursal serial primary key, idsucursal bigint not null, codigo text not null,
    descripcion text not null default '', valor text not null default '');
create table impresionsucursal (
    idimpresionsucursal serial primary key, idsucursal bigint not null, abreviatura text not null default '',
    titulo text not null default '', rfc text not null default '', callenumero text not null default '',
    coloniacp text not null default '', telefono text not null default '', nombreimpresora text not null default '');
create table configuracionimpresoras (
    idconfiguracion serial primary key, nombreequipo text not null, elementoimpresion text not null,
    nombreimpresora text not null, estermica boolean not null default false, numerocopias int not null default 1,
    unique (nombreequipo, elementoimpresion));
create table configuracioncorreo (
    codigo text primary key, servidor text not null, puerto int not null, usuario text not null default '',
    password text not null default '', ssl boolean not null default false, correo text not null default '',
    nombre text not null default '');
create table tipoequipo (idtipo serial primary key, descripcion text not null);
create table configuracionequipo (nombreequipo text primary key, idtipo int not null);

create table usuario (
    idusuario bigserial primary key, username text not null unique, password text not null, idempleado bigint,
    estatus int not null default 0, clavepersonal text not null default '', intentos int not null default 0,
    tipopermiso text not null default '', usuariobase text not null default '',
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());
-- Permission codes (menu button Tags and the codes the screens check) held by each user.
create table permisousuario (username text not null, permiso text not null, primary key (username, permiso));
-- The permission set that a profile (usuario.tipopermiso) copies onto a user.
create table perfilpermiso (perfil text not null, permiso text not null, primary key (perfil, permiso));
create table parametrogeneral (codigo text primary key, descripcion text not null default '', activo boolean not null default false);

create table formapago (idformapago int primary key, descripcion text not null, requierereferencia boolean not null default false, estatus int not null default 0);

create table auditoria (
    idauditoria bigserial primary key, descripcion text not null, motivo text not null default '',
    autorizo text not null default '', idsucursal bigint, detalle text not null default '', usuariocreacion text, fechacreacion timestamp not null default now());

create table notificacion (
    idnotificacion bigserial primary key, consecutivo int not null default 0, mensaje text not null default '',
    tipo int not null default 0, estatus int not null default 0, comentarioestatus text not null default '',
    idsucursalorigen bigint, idsucursaldestino bigint, idremision bigint,
    iniciovigencia timestamp not null default now(), finvigencia timestamp not null default now(),
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());
create table solicitudcancelacion (
    idsolicitudcancelacion bigserial primary key, elemento int not null, idelemento bigint not null,
    consecutivo int not null default 0, idsucursal bigint, motivo text not null default '',
    personaavisada text not null default '', estatus text not null default 'PENDIENTE',
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());

-- Pending tasks of the dashboard: access codes of deliveries, transfers and workshop jobs.
create table accesoqr (
    idaccesoqr bigserial primary key, idremision bigint not null, numeroviaje int not null default 1,
    tipo text not null default 'REMISION', idsucursal bigint not null, consecutivo int not null default 0,
    cliente text not null default '', detalles text not null default '',
    titulo text not null default '', prioridad int not null default 0, urlmaps text not null default '',
    textover text not null default '', estatus text not null default 'PENDIENTE',
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp);

create table area (idarea serial primary key, descripcion text not null, estatus int not null default 0);
create table empleadoarea (idempleado bigint not null, idarea int not null, primary key (idempleado, idarea));

create table ubicacion (idubicacion serial primary key, claveubicacion text not null, descripcion text not null default '', estatus int not null default 0);

create table diafestivo (
    iddiafestivo bigserial primary key, fecha date not null, descripcion text not null default '', estatus int not null default 0,
    usuariocreacion text, fechacreacion timestamp not null default now(),
    usuariomodificacion text, fechamodificacion timestamp not null default now());
