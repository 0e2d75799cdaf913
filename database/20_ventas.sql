-- Ventas: remisiones, envíos, tickets, pagos, créditos, vales, devoluciones, traspasos.
-- One table per entity, columns named as its properties; an entity held by another is its id column.
-- Tables of other areas (cliente, persona, sucursal, domicilio, producto…) are referenced by id only.

create table remision (
    idRemision bigserial primary key,
    consecutivo int not null default 0,
    numeroCotizacion int not null default 0,
    idSucursal bigint,
    idCliente bigint,
    idDomicilio bigint,
    idTipo int,
    estatus int not null default 0,
    canal int not null default 0,
    atiende varchar(200),
    recibe varchar(200),
    entrega timestamp,
    esFrente boolean not null default false,
    fechaEntrega timestamp,
    fleteDomingo boolean not null default false,
    envioExpress boolean not null default false,
    mejoravit boolean not null default false,
    envioCredito boolean not null default false,
    montosCeros boolean not null default false,
    esTransferencia boolean not null default false,
    equipoDeSeguridad boolean not null default false,
    descuento double precision not null default 0,
    iva double precision not null default 0,
    monto double precision not null default 0,
    parametro double precision not null default 0,
    envio double precision not null default 0,
    envioDomingo double precision not null default 0,
    total double precision not null default 0,
    comentarios text,
    pagado boolean not null default false,
    fechaPago timestamp,
    usuarioPago varchar(100),
    idSucursalPago bigint,
    impreso boolean not null default false,
    numeroImpresion int not null default 0,
    numeroDeViajes int not null default 1,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now(),
    fechaCancelacion timestamp,
    usuarioCancelacion varchar(100),
    motivoCancelacion text,
    tipoCancelacion varchar(100)
);
create index remision_consecutivo on remision (consecutivo);

create table productoRemision (
    idProductoRemision serial primary key,
    idRemision bigint not null,
    idProducto bigint,
    codigoInterno varchar(50),
    descripcion varchar(500),
    descripcionAlternativa varchar(500),
    cantidad double precision not null default 0,
    precio double precision not null default 0,
    iva double precision not null default 0,
    importe double precision not null default 0,
    subtotal double precision not null default 0,
    descuento double precision not null default 0,
    total double precision not null default 0,
    idSucursal bigint,
    productoReferencia bigint,
    cantidadVenta double precision not null default 0,
    atipica boolean not null default false,
    consecutivoPromocion int not null default 0,
    idIncidenciaCliente bigint not null default 0,
    precioCompra double precision not null default 0,
    idProductoPromocion bigint not null default 0,
    peso double precision not null default 0,
    agrupadorPagina int not null default 1
);
create index productoRemision_idRemision on productoRemision (idRemision);

-- One row per trip of a remisión (tipoElemento REMISION) or of a traspaso (TRASPASO).
create table flujoRemision (
    idFlujoRemision bigserial primary key,
    tipoElemento int not null default 0,
    idRemision bigint not null,
    numeroViaje int not null default 1,
    estatus int not null default 0,
    fechaEstatus timestamp not null default now(),
    viajeCompleto varchar(10) not null default 'COMPLETA',
    tipoViaje varchar(50) not null default 'NORMAL',
    abonoOriginal double precision not null default 0,
    faltanteOriginal double precision not null default 0,
    montoOriginal double precision not null default 0,
    idEnvio bigint not null default 0,
    pagado boolean not null default false,
    esFaltante boolean not null default false,
    idSucursalFrente bigint,
    fechaFrente timestamp,
    fechaClienteLleva timestamp,
    fechaNoEntregado timestamp,
    nombreImpresora varchar(200),
    unique (tipoElemento, idRemision, numeroViaje)
);

-- Products sent on one trip of a remisión or traspaso.
create table productoEnvio (
    idProductoEnvio bigserial primary key,
    tipoElemento int not null default 0,
    idElemento bigint not null,
    numeroViaje int not null default 1,
    idProductoRemision int,
    idProducto bigint,
    codigoInterno varchar(50),
    descripcion varchar(500),
    cantidad double precision not null default 0,
    cantidadEnviar double precision not null default 0,
    cantidadVenta double precision not null default 0,
    precio double precision not null default 0,
    precioCompra double precision not null default 0,
    iva double precision not null default 0,
    importe double precision not null default 0,
    subtotal double precision not null default 0,
    descuento double precision not null default 0,
    total double precision not null default 0,
    peso double precision not null default 0,
    productoReferencia bigint,
    idSucursal bigint
);
create index productoEnvio_elemento on productoEnvio (tipoElemento, idElemento, numeroViaje);

create table comentarioRemision (
    idComentarioRemision serial primary key,
    idRemision bigint not null,
    elemento int not null default 0,
    comentarios text,
    esCodigoQR boolean not null default false,
    tieneEnvio boolean not null default false,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now()
);

create table envio (
    idEnvio bigserial primary key,
    consecutivo int not null default 0,
    idRemision bigint,
    numeroViaje int not null default 1,
    idSucursalOrigen bigint,
    idSucursalDestino bigint,
    idSucursalPago bigint,
    tipo int not null default 0,
    estatus int not null default 0,
    idModoEnvio int,
    total double precision not null default 0,
    abono double precision not null default 0,
    restante double precision not null default 0,
    montoOriginal double precision not null default 0,
    abonoOriginal double precision not null default 0,
    faltanteOriginal double precision not null default 0,
    montosCeros boolean not null default false,
    envia varchar(200),
    comentarios text,
    observacionesSalida text,
    observacionesEntrega text,
    idChofer bigint,
    idCamion bigint,
    idChecador bigint,
    kmInicial double precision not null default 0,
    kmFinal double precision not null default 0,
    llegadaCliente interval not null default '0',
    salidaCliente interval not null default '0',
    numeroImpresion int not null default 0,
    numeroDeViajes int not null default 1,
    viajesMultiples boolean not null default false,
    viajeCompleto boolean not null default true,
    viajePagado boolean not null default false,
    esFaltante boolean not null default false,
    pagado boolean not null default false,
    fechaEntrega timestamp,
    usuarioCreacion varchar(100), fechaCreacion timestamp not null default now(),
    usuarioModificacion varchar(100), fechaModificacion timestamp,
    usuarioImpreso varchar(100), fechaImpreso timestamp,
    usuarioProceso varchar(100), fechaProceso timestamp,
    usuarioCargado varchar(100), fechaCargado timestamp,
    usuarioEnRuta varchar(100), fechaEnRuta timestamp,
    usuarioEntregado varchar(100), fechaEntregado timestamp,
    usuarioBloqueo varchar(100), fechaBloqueo timestamp,
    usuarioClienteLleva varchar(100), fechaClienteLleva timestamp,
    usuarioCancelacion varchar(100), fechaCancelacion timestamp, motivoCancelacion text,
    usuarioPago varchar(100), fechaPago timestamp
);
create index envio_idRemision on envio (idRemision);

create table ticket (
    idTicket bigserial primary key,
    consecutivo int not null default 0,
    identificador int not null default 0,
    idSucursal bigint,
    monto double precision not null default 0,
    estatus int not null default 0,
    atiende varchar(200),
    pagado boolean not null default false,
    fechaPago timestamp,
    usuarioPago varchar(100),
    numeroImpresion int not null default 0,
    fechaCreacion timestamp not null default now()
);

create table productoTicket (
    idProductoTicket bigserial primary key,
    idTicket bigint not null,
    idProducto bigint,
    codigoInterno varchar(50),
    descripcion varchar(500),
    cantidad double precision not null default 0,
    cantidadVenta double precision not null default 0,
    precio double precision not null default 0,
    iva double precision not null default 0,
    importe double precision not null default 0,
    total double precision not null default 0,
    productoReferencia bigint,
    consecutivoPromocion int not null default 0,
    atipica boolean not null default false
);

create table pago (
    idPago bigserial primary key,
    idElemento bigint,
    elemento int not null default 0,
    consecutivoElemento int not null default 0,
    fechaElemento timestamp,
    idSucursal bigint,
    idSucursalElemento bigint,
    idFormaPago int,
    monto double precision not null default 0,
    comision double precision not null default 0,
    cambio double precision not null default 0,
    referencia varchar(200),
    estatus int not null default 0,
    numeroViaje int not null default 0,
    maquina varchar(100),
    usuario varchar(100),
    usuarioReportar varchar(100),
    fecha timestamp not null default now()
);
create index pago_elemento on pago (idElemento, elemento);

-- One row per element paid together; the rows of one payment share idPagoConsolidado.
create sequence pagoConsolidado_grupo;
create table pagoConsolidado (
    idPagoConsolidadoElemento bigserial primary key,
    idPagoConsolidado bigint not null,
    idElemento bigint,
    elemento int not null default 0,
    tipoElemento int not null default 0,
    consecutivoElemento int not null default 0,
    fechaElemento timestamp,
    idSucursalElemento bigint,
    monto double precision not null default 0,
    totalConsolidado double precision not null default 0,
    referencia varchar(500),
    esFrente boolean not null default false,
    estatus int not null default 0,
    usuario varchar(100),
    usuarioReportar varchar(100),
    fecha timestamp not null default now()
);

-- A payment taken back ("despago") of an element.
create table despago (
    idDespago serial primary key,
    consecutivo int not null default 0,
    elemento int not null default 0,
    idElemento bigint,
    consecutivoElemento int not null default 0,
    monto double precision not null default 0,
    motivo text,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now()
);

create table credito (
    idCredito bigserial primary key,
    idCliente bigint not null unique,
    creditoActual double precision not null default 0,
    usuarioCreacion varchar(100), fechaCreacion timestamp not null default now(),
    usuarioModificacion varchar(100), fechaModificacion timestamp
);

create table movimientosCredito (
    idMovimientoCredito bigserial primary key,
    idCredito bigint not null,
    tipo int not null default 0,
    origen int not null default 0,
    folio int not null default 0,
    idRemision bigint not null default 0,
    idSaldoFavor bigint not null default 0,
    idFormaPago int not null default -1,
    fechaOrigen timestamp,
    idSucursal bigint,
    idSucursalProceso bigint,
    comentarios text,
    referencia varchar(200),
    monto double precision not null default 0,
    montoInicial double precision not null default 0,
    montoFinal double precision not null default 0,
    procesado boolean not null default false,
    fechaProceso timestamp,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now()
);

create table vale (
    idVale bigserial primary key,
    consecutivo int not null default 0,
    identificador varchar(20),
    idSucursal bigint,
    origen int not null default 0,
    idSucursalOrigen bigint not null default 0,
    idOrigen bigint not null default 0,
    consecutivoOrigen int not null default 0,
    fechaOrigen timestamp,
    montoVale double precision not null default 0,
    concepto text,
    autoriza varchar(200),
    estatus int not null default 0,
    comentarioEstatus text,
    idSucursalEstatus bigint,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now(),
    fechaModificacion timestamp
);

create table productoVale (
    idProductoVale bigserial primary key,
    idVale bigint not null,
    idProducto bigint,
    codigoInterno varchar(50),
    descripcion varchar(500),
    cantidad double precision not null default 0,
    cantidadVenta double precision not null default 0,
    precio double precision not null default 0,
    importe double precision not null default 0,
    productoReferencia bigint
);

create table devolucion (
    idDevolucion serial primary key,
    consecutivo int not null default 0,
    folio int not null default 0,
    identificador int not null default 0,
    elemento int not null default 0,
    idElemento bigint,
    consecutivoElemento int not null default 0,
    fechaElemento timestamp,
    idSucursal bigint,
    idSucursalOrigen bigint,
    atiende varchar(200),
    motivo text,
    monto double precision not null default 0,
    estatus int not null default 0,
    estatusFinanciero int not null default 0,
    numeroImpresion int not null default 0,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now(),
    usuarioCancelacion varchar(100),
    fechaCancelacion timestamp,
    motivoCancelacion text
);

create table productoDevolucion (
    idProductoDevolucion bigserial primary key,
    idDevolucion int not null,
    idProducto bigint,
    codigoInterno varchar(50),
    descripcion varchar(500),
    cantidad double precision not null default 0,
    cantidadDevolver double precision not null default 0,
    cantidadVenta double precision not null default 0,
    precio double precision not null default 0,
    iva double precision not null default 0,
    importe double precision not null default 0,
    subtotal double precision not null default 0,
    descuento double precision not null default 0,
    total double precision not null default 0,
    productoReferencia bigint
);

create table saldoFavor (
    idSaldoFavor bigserial primary key,
    idCliente bigint,
    monto double precision not null default 0,
    fechaCreacion timestamp not null default now()
);

create table movimientosSaldoFavor (
    idMovimientoSaldoFavor bigserial primary key,
    idSaldoFavor bigint,
    monto double precision not null default 0,
    fechaCreacion timestamp not null default now()
);

create table folioRojo (
    idFolioRojo serial primary key,
    elemento int not null default 0,
    idElemento bigint not null,
    consecutivo int not null default 0,
    consecutivoElemento int not null default 0,
    folioRojo int not null default 0,
    comentarios text,
    usuarioCaptura varchar(100),
    fechaCaptura timestamp,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now()
);

create table renta (
    idRenta bigserial primary key,
    consecutivo int not null default 0,
    idSucursal bigint,
    idTipo int,
    total double precision not null default 0,
    estatus int not null default 0,
    pagado boolean not null default false,
    fechaPago timestamp,
    usuarioPago varchar(100),
    idSucursalPago bigint,
    fechaCreacion timestamp not null default now()
);

create table paquete (
    idPaquete bigserial primary key,
    codigo varchar(50) not null unique,
    descripcion varchar(500)
);

create table productoPaquete (
    idProductoPaquete bigserial primary key,
    idPaquete bigint not null,
    codigo varchar(50) not null,
    cantidad double precision not null default 0
);

create table promocion (
    idPromocion bigserial primary key,
    consecutivo int not null default 0,
    tipoPromocion int not null default 0,
    idProductoBase bigint,
    idProductoPromocion bigint,
    cantidadBase double precision not null default 0,
    cantidadProductoBase double precision not null default 0,
    cantidadProductoPromocion double precision not null default 0,
    procentajePromocion double precision not null default 0,
    activa boolean not null default true
);

create table ventaAtipica (
    idVentaAtipica serial primary key,
    elemento int not null default 0,
    idElemento bigint not null,
    consecutivoElemento int not null default 0,
    fechaElemento timestamp,
    idSucursal bigint,
    comentarios text,
    usuarioCreacion varchar(100),
    fechaCreacion timestamp not null default now()
);

create table traspaso (
    idTraspaso bigserial primary key,
    consecutivo int not null default 0,
    idSucursalOrigen bigint,
    idSucursalDestino bigint,
    numeroImpresion int not null default 0,
    fechaEntrega timestamp,
    fechaCreacion timestamp not null default now()
);

create table productoTraspaso (
    idProductoTraspaso serial primary key,
    idTraspaso bigint not null,
    idProducto bigint,
    codigoInterno varchar(50),
    descripcion varchar(500),
    cantidad double precision not null default 0,
    cantidadVenta double precision not null default 0,
    precio double precision not null default 0,
    importe double precision not null default 0,
    total double precision not null default 0,
    peso double precision not null default 0,
    agrupadorPagina int not null default 1,
    idSucursal bigint
);

create table movimientoSucursal (
    idMovimientoSucursal bigserial primary key,
    codigoModelo int not null default 0,
    idEntidad bigint not null default 0,
    descripcion varchar(500),
    idSucursalOrigen bigint,
    modoMovimiento int not null default 0,
    tipoMovimiento int not null default 0,
    estatus int not null default 0,
    usuarioCreacion varchar(100), fechaCreacion timestamp not null default now(),
    usuarioModificacion varchar(100), fechaModificacion timestamp
);

-- Remisiones of a branch sent up to the central store (registrarRemisionSucursal).
create table remisionSucursal (
    idRemisionSucursal bigserial primary key,
    idRemision bigint not null unique,
    idSucursalOrigen bigint,
    fechaCreacion timestamp not null default now()
);
