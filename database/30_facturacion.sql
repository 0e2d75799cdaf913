-- Facturación: CFDI 4.0 comprobantes, CONTPAQi documents and sections, invoice schedules and the
-- SAT catalogues (CFDIComprobanteModelo, CatalogosFacturacionModelo, FacturaModelo).
-- Enum properties are stored as their numbers; tables of other parts are referenced by id only.

create table cfdiformapago (formapago varchar(3) primary key, descripcion varchar(100) not null);
create table cfdimetodopago (metodopago varchar(3) primary key, descripcion varchar(100) not null);
create table cfdimoneda (moneda varchar(5) primary key, descripcion varchar(100) not null);
create table cfdiregimenfiscal (regimenfiscal varchar(3) primary key, descripcion varchar(150) not null);
create table cfdiusocfdi (usocfdi varchar(4) primary key, descripcion varchar(150) not null);
create table cfditipocomprobante (tipodecomprobante varchar(1) primary key, descripcion varchar(50) not null);
create table cfdiexportacion (claveexportacion varchar(2) primary key, descripcion varchar(150) not null);
create table cfdimotivocancelacion (clavemotivo varchar(2) primary key, descripcion varchar(150) not null);

create table cfdiunidad (
    idunidad bigserial primary key,
    unidad varchar(10) not null,
    descripcion varchar(100) not null default '',
    estatus int not null default 1
);

create table cfdicodigopostal (
    idcodigopostal bigserial primary key,
    codigopostal varchar(5) not null,
    descripcion varchar(150) not null,
    clavecolonia varchar(10) not null default '',
    estatus int not null default 1
);
create index cfdicodigopostal_cp on cfdicodigopostal (codigopostal);

create table cfdiemisor (
    idemisor serial primary key,
    idsucursal bigint not null,
    rfc varchar(13),
    nombre varchar(250),
    regimen varchar(3),
    version varchar(5) default '4.0',
    serie varchar(25),
    lugarexpedicion varchar(250),
    lugarexpedicioncp varchar(5),
    monedadefault varchar(5) default 'MXN',
    urlservicio varchar(250),
    apikey varchar(250),
    rutacsdcer varchar(250),
    rutacsdkey varchar(250),
    claveprivada varchar(250),
    rutacomprobantes varchar(250),
    usuariocreacion varchar(50),
    fechacreacion timestamp,
    usuariomodificacion varchar(50),
    fechamodificacion timestamp
);

create table cfdicomprobante (
    idcomprobante bigserial primary key,
    idremision bigint not null,
    idemisor int not null,
    version varchar(5),
    serie varchar(25),
    folio varchar(40),
    fecha varchar(20),
    formapago varchar(3),
    nocertificado varchar(20),
    certificado text,
    sello text,
    subtotal numeric(18,2) not null default 0,
    descuento numeric(18,2) not null default 0,
    moneda varchar(5),
    total numeric(18,2) not null default 0,
    tipodecomprobante varchar(1),
    exportacion varchar(2),
    metodopago varchar(3),
    lugarexpedicion varchar(5),
    confirmacion varchar(10),
    receptorrfc varchar(13),
    receptornombre varchar(250),
    receptorusocfdi varchar(4),
    receptordomiciliofiscal varchar(5),
    receptorregimenfiscal varchar(3),
    uuid varchar(40),
    estatus int not null
);
create index cfdicomprobante_remision on cfdicomprobante (idremision);

create table cfdicomprobanteconcepto (
    idcomprobante bigint not null,
    consecutivo int not null,
    claveprodserv varchar(10),
    cantidad numeric(18,4),
    claveunidad varchar(5),
    unidad varchar(20),
    descripcion varchar(1000),
    valorunitario numeric(18,4),
    importe numeric(18,2),
    descuento numeric(18,2),
    objetoimp varchar(2),
    primary key (idcomprobante, consecutivo)
);

create table cfdicomprobantecancelacion (
    idcomprobante bigint primary key,
    clavemotivo varchar(2) not null,
    comentarioscancelacion varchar(500) not null default '',
    usuariocancelacion varchar(50),
    fechacancelacion timestamp
);

create table cfdimensajes (
    idmensaje bigserial primary key,
    idcomprobante bigint,
    idremision bigint,
    serie varchar(25),
    folio int,
    codigomensaje varchar(20),
    mensaje text,
    fecha timestamp,
    usuario varchar(50)
);

create table configuracioncontpaqi (
    sistema varchar(10) not null,
    maquina varchar(100) not null,
    idsucursal bigint not null,
    tipo varchar(10) not null,
    url varchar(250) not null default '',
    serie varchar(25) not null default '',
    codigoconcepto varchar(30) not null default '',
    idempresacontpaq int not null default 0,
    sdksistema varchar(50) not null default '',
    sdkusuario varchar(50) not null default '',
    sdkclave varchar(50) not null default '',
    sdkrutaejecutables varchar(250) not null default '',
    sdkrutaempresa varchar(250) not null default '',
    sdkrutareporte varchar(250) not null default '',
    sdkrutacomprobantes varchar(250) not null default '',
    passwordemisor varchar(100) not null default '',
    sistemaorigen int not null default 0,
    estatus boolean not null default true,
    primary key (sistema, maquina, idsucursal)
);

-- Ids of free and consolidated invoices begin with "85" (the invoicing screens test that prefix).
create sequence facturalibre_seq start 8500000001;

create table documento (
    iddocumentocontpaqi bigserial primary key,
    elemento int not null,
    idelemento bigint not null,
    consecutivoelemento int not null default 0,
    fechaelemento timestamp,
    idsucursal bigint not null default 0,
    sucursalelemento bigint not null default 0,
    iddatosfiscales bigint not null default 0,
    idempresacontpaq int not null default 0,
    codigoconcepto varchar(30),
    serie varchar(25),
    folio int not null default 0,
    moneda int not null default 1,
    tipocambio int not null default 1,
    metodopago varchar(3),
    formapago varchar(3),
    regimenfiscal varchar(3),
    usocfdi varchar(4),
    parcialidades int not null default 1,
    observaciones varchar(500),
    monto float8 not null default 0,
    razonsocialgenerica varchar(250),
    correogenerico varchar(250),
    seccionada boolean not null default false,
    seccionadalibre boolean not null default false,
    idseccionfactura bigint not null default 0,
    numeroseccion int not null default 0,
    timbrado boolean not null default false,
    documentosgenerados boolean not null default false,
    elementopagado boolean not null default false,
    elementocancelado boolean not null default false,
    rutadocumentos varchar(250),
    mensaje text,
    usuariocreacion varchar(50),
    fechacreacion timestamp not null default now(),
    usuariomodificacion varchar(50),
    fechamodificacion timestamp,
    usuariotimbrado varchar(50)
);
create index documento_elemento on documento (elemento, idelemento);

create table elementofactura (
    iddocumentocontpaqi bigint not null,
    idelemento bigint not null,
    tipoelemento int not null,
    esprincipal int not null default 0,
    fechaelemento timestamp
);

create table seccionfactura (
    idseccionfactura bigserial primary key,
    iddocumentocontpaq bigint not null default 0,
    elemento int not null,
    idelemento bigint not null,
    numeroseccion int not null,
    serie varchar(25),
    folio varchar(20) not null default '',
    monto float8 not null default 0,
    timbrado int not null default 0,
    eslibre boolean not null default false,
    mensaje text,
    usuariocreacion varchar(50),
    fechacreacion timestamp,
    idcontrolfactura bigint
);
create index seccionfactura_elemento on seccionfactura (elemento, idelemento);

create table productoseccionfactura (
    idproductoseccionfactura bigserial primary key,
    idseccionfactura bigint not null,
    numeroseccion int not null,
    idremisionticket bigint not null default 0,
    idproducto bigint not null default 0,
    codigointerno varchar(50),
    descripcion varchar(500),
    cantidad float8 not null default 0,
    cantidadventa float8 not null default 0,
    precio float8 not null default 0,
    iva float8 not null default 0,
    total float8 not null default 0,
    productoreferencia bigint not null default 0,
    consecutivopromocion int not null default 0,
    idincidenciacliente bigint not null default 0,
    considerar varchar(1) not null default '1'
);

create table controlfactura (
    idcontrolfactura bigserial primary key,
    codigofacturacion varchar(40) not null unique,
    tipoelemento int not null,
    proceso int not null default 0,
    sologuardar boolean not null default false,
    omitirmensajes boolean not null default false,
    idsucursaldestinoproceso bigint not null default 0,
    usuariocreacion varchar(50),
    fechacreacion timestamp
);

create table controlfacturaelemento (
    idcontrolfacturaelemento bigserial primary key,
    idcontrolfactura bigint not null,
    idelemento bigint not null,
    tipoelemento int not null,
    folio varchar(20),
    fechaelemento timestamp,
    codigofacturacion varchar(40),
    esprincipal int not null default 0,
    monto float8 not null default 0
);

-- Billing codes given to the customer on a remisión or ticket (Remision.codigoFactura).
create table if not exists codigofactura (
    codigofacturacion varchar(40) primary key,
    idelemento bigint not null,
    elemento int not null default 0
);

create table programacionfactura (
    idprogramacionfactura bigserial primary key,
    consecutivo int not null default 0,
    codigofacturacion varchar(40),
    elemento int not null,
    idelemento bigint not null default 0,
    fechaelemento timestamp,
    iddatosfiscales bigint not null default 0,
    idsucursal bigint not null,
    estatus int not null,
    intentos int not null default 0,
    enviarcorreo boolean not null default false,
    correo varchar(250),
    regimenfiscal varchar(3),
    usocfdi varchar(4),
    metodopago varchar(3),
    formapago varchar(3),
    codigopostal varchar(5),
    moneda int not null default 1,
    programacioncliente boolean not null default false,
    iddocumentocontpaq bigint not null default 0,
    mensaje text,
    usuariocreacion varchar(50),
    fechacreacion timestamp,
    usuariomodificacion varchar(50),
    fechamodificacion timestamp
);
