-- Personnel and payroll, workshop and trucks, inventory and documents.
-- Columns are named as the entities' properties; enums are stored as their integer values.

create table empleado (
    idEmpleado bigserial primary key,
    codigo text not null,
    idPersona bigint,
    idSucursal bigint,
    idPuesto int not null default 0,
    estatus int not null default 0,
    telefono text,
    celular text,
    sueldo double precision not null default 0,
    ajuste double precision not null default 0,
    montoFalta double precision not null default 0,
    montoFaltaJustificada double precision not null default 0,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table conceptoNomina (
    codigoConcepto text primary key,
    descripcion text not null,
    vacaciones boolean not null default false,
    activo boolean not null default true
);

create table usuarioConcepto (
    username text not null,
    codigoConcepto text not null,
    primary key (username, codigoConcepto)
);

create table nomina (
    idNomina bigserial primary key,
    fechaBase timestamp not null,
    idSucursal bigint not null,
    fechaInicio timestamp not null,
    fechaFin timestamp not null,
    semana text,
    identificador int not null,
    estatus int not null,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table movimientoNomina (
    idMovimientoNomina bigserial primary key,
    idNomina bigint not null,
    idEmpleado bigint not null,
    codigoConcepto text,
    descripcionConcepto text,
    modo int not null,
    monto double precision not null,
    origen text not null,
    idEntidad bigint not null
);

create table ahorro (
    idAhorro serial primary key,
    idEmpleado bigint not null,
    idSucursal bigint,
    fechaInicio timestamp,
    fechaUltimoMovimiento timestamp,
    inicioOmision timestamp,
    finOmision timestamp,
    montoAhorro double precision not null default 0,
    montoAhorrado double precision not null default 0,
    estatus int not null,
    autoriza text,
    comentarios text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table consumo (
    idConsumo bigserial primary key,
    consecutivo serial,
    idEmpleado bigint not null,
    codigoConcepto text not null,
    idEntidad bigint not null default 0,
    usuarioCorte text,
    fechaConsumo timestamp,
    fechaInicio timestamp,
    fechaFin timestamp,
    monto double precision not null default 0,
    montoDescuento double precision not null default 0,
    tipoDescuento int not null default 0,
    periodoSemanas int not null default 0,
    idSucursal bigint,
    autoriza text,
    comentarios text,
    estatus int not null,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table movimientoConsumo (
    idMovimientoConsumo bigserial primary key,
    idConsumo bigint not null,
    codigoConcepto text,
    descripcion text,
    montoInicial double precision not null default 0,
    montoCobrar double precision not null default 0,
    montoFinal double precision not null default 0,
    periodoInicial int not null default 0,
    periodoFinal int not null default 0,
    fechaInicial timestamp,
    fechaFinal timestamp,
    estatus int not null,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table productoConsumo (
    idProductoConsumo bigserial primary key,
    idConsumo bigint not null,
    idProducto bigint,
    codigoConcepto text,
    codigoInterno text,
    codigoProducto text,
    descripcion text,
    cantidad double precision not null default 0,
    cantidadVenta double precision not null default 0,
    precio double precision not null default 0,
    importe double precision not null default 0,
    productoReferencia bigint
);

create table movimientoPrestamo (
    idMovimientoPrestamo bigserial primary key,
    idPrestamo bigint not null,
    descripcion text,
    montoInicial double precision not null default 0,
    montoCobrar double precision not null default 0,
    montoFinal double precision not null default 0,
    periodoInicial int not null default 0,
    periodoFinal int not null default 0,
    fechaInicial timestamp,
    fechaFinal timestamp,
    estatus int not null,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table diaExtra (
    idDiaExtra bigserial primary key,
    idEmpleado bigint not null,
    idSucursal bigint,
    fechaNomina timestamp,
    fechaDiaExtra timestamp not null,
    monto double precision not null default 0,
    comentarios text,
    estatus int not null,
    usuarioCorte text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table vacacionesIncapacidad (
    idVacacionesIncapacidad bigserial primary key,
    idEmpleado bigint not null,
    idSucursal bigint,
    codigoConcepto text,
    fechaSolicitud timestamp,
    fechaPago timestamp,
    fechaInicio timestamp not null,
    fechaFin timestamp not null,
    fechaReincorporacion timestamp,
    monto double precision not null default 0,
    modo int not null default 0,
    autoriza text,
    comentarios text,
    estatus int not null,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table retiroDiario (
    idRetiroDiario bigserial primary key,
    identificador int not null,
    idSucursal bigint not null,
    usuarioReportar text not null,
    montoActual double precision not null default 0,
    descripcion text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now(),
    unique (identificador, idSucursal, usuarioReportar)
);

create table uniforme (
    idUniforme bigserial primary key,
    codigo text not null unique,
    descripcion text,
    costo double precision not null default 0,
    idProducto bigint not null default 0,
    existencia double precision not null default 0,
    estatus int not null default 0,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table camion (
    idCamion bigserial primary key,
    codigoInterno text not null,
    descripcion text,
    costoViaje double precision not null default 0,
    activo boolean not null default true
);

create table camionServicio (
    idServicioCamion bigserial primary key,
    idCamion bigint not null,
    descripcion text,
    periodicidad int not null default 0,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table refaccion (
    idRefaccion bigserial primary key,
    codigo text not null,
    descripcion text
);

create table refaccionServicio (
    idRefaccionServicio serial primary key,
    idServicioCamion bigint not null,
    idRefaccion bigint not null,
    cantidad double precision not null default 1
);

create table fallaGeneralTaller (
    idFallaGeneralTaller serial primary key,
    codigoFalla text not null unique,
    padre text,
    descripcion text not null,
    estatus int not null default 0
);

create table ordenTaller (
    idOrdenTaller bigserial primary key,
    consecutivo serial,
    idCamion bigint not null,
    idSucursal bigint,
    idChofer bigint not null default 0,
    fechaOrden timestamp not null default now(),
    estatus int not null,
    tipoOrden int not null,
    tipoProgramacion int not null default 0,
    lugarRevision int not null default 0,
    clasificacion int not null default 0,
    estatusUnidad int not null default 0,
    observaciones text,
    diagnosticoRapido text,
    tiempoEspera int not null default 0,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table ordenTallerFalla (
    idOrdenTallerFalla bigserial primary key,
    idOrdenTaller bigint not null,
    codigoFalla text not null,
    descripcion text,
    origen int not null default 0,
    comentarios text
);

create table ordenTallerRevision (
    idOrdenTallerRevision serial primary key,
    idOrdenTaller bigint not null unique,
    mecanicoAsignado bigint not null default 0,
    tiempoEstimado text,
    trabajoRealizar text,
    seUsaronRefacciones boolean not null default false,
    comentarios text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table refaccionEnTaller (
    idRefaccionEnTaller bigserial primary key,
    idOrdenTaller bigint not null,
    idRefaccion bigint not null,
    cantidad double precision not null default 0
);

create table reporteLogisticaTaller (
    idReporteLogisticaTaller serial primary key,
    consecutivo serial,
    idCamion bigint not null,
    idChofer bigint not null default 0,
    idOrdenTaller bigint not null default 0,
    lugar int not null default 0,
    urlMaps text,
    telefono text,
    cargado boolean not null default false,
    noOrillado boolean not null default false,
    fallaGeneral text,
    posibleFalla text,
    comentarios text,
    estatus int not null,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

create table requisicion (
    idRequisicion serial primary key,
    consecutivo int not null,
    idSucursal bigint not null,
    estatus int not null,
    comentariosEstatus text,
    idOrigen bigint not null default 0,
    origen int not null default 0,
    consecutivoOrigen int not null default 0,
    fechaOrigen timestamp,
    idSucursalOrigen bigint,
    idSucursalDestino bigint,
    idAreaOrigen bigint,
    idAreaDestino bigint,
    solicita text,
    fechaRequerida timestamp,
    comentarios text,
    numeroImpresion int not null default 0,
    idChofer bigint not null default 0,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now(),
    unique (idSucursal, consecutivo)
);

create table productoRequisicion (
    idProductoRequisicion bigserial primary key,
    idRequisicion int not null,
    idProducto bigint not null,
    codigoInterno text,
    descripcion text,
    precio double precision not null default 0,
    cantidadOrigen double precision not null default 0,
    cantidadRequisicion double precision not null default 0,
    renglon int not null
);

create table catalogoMovimientos (
    idCatalogoMovimiento int primary key,
    descripcion text not null,
    tipo int not null
);

create table ajusteAlmacen (
    idAjusteAlmacen serial primary key,
    identificador int not null,
    consecutivo int not null,
    idSucursal bigint not null,
    idProducto bigint not null,
    productoReferenciado bigint not null default 0,
    cantidad double precision not null,
    cantidadVenta double precision not null default 0,
    descripcion text,
    idCatalogoMovimiento int not null,
    tipo int not null,
    origen int not null default 0,
    idOrigen bigint not null default 0,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);

create table calendarioConteo (
    idCalendarioConteo bigserial primary key,
    clave text not null,
    idSucursal bigint not null,
    descripcion text,
    fecha timestamp not null,
    fechaConteo timestamp not null,
    fechaRegistro timestamp not null default now(),
    parametro int not null default 0,
    estatus int not null default 1
);

create table calendarioClasificacion (
    idCalendarioClasificacion serial primary key,
    fechaInicio timestamp not null,
    fechaFin timestamp not null,
    fechaEjecucion timestamp not null default now()
);

create table clasificacionProducto (
    idCalendarioClasificacion int not null,
    idSucursal bigint not null,
    idProducto bigint not null,
    codigoInterno text,
    descripcion text,
    clasificacion text not null,
    cantidadVendida double precision not null default 0,
    existencia double precision not null default 0,
    primary key (idCalendarioClasificacion, idSucursal, idProducto)
);

create table calendarioCompras (
    idCalendarioCompras serial primary key,
    proveedor text not null,
    fechaCompra timestamp not null,
    comentarios text
);

create table estructuraCarpetas (
    codigo text primary key,
    padre text not null default '',
    nombreCarpeta text not null,
    orden int not null default 0,
    permiteAgregar boolean not null default false,
    permiteModificar boolean not null default false
);

create table estructuraSucursal (
    codigo text primary key,
    codigoPrincipal text,
    consecutivo int not null default 0,
    nivel int not null default 0,
    nombreArchivoCarpeta text not null,
    padre text not null default '',
    rutaFisica text,
    tipoArchivo int not null default 0,
    permiteAgregar boolean not null default false,
    permiteModificar boolean not null default false,
    porcentaje double precision not null default 0,
    eliminado boolean not null default false,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now(),
    usuarioModificacion text,
    fechaModificacion timestamp not null default now()
);

-- Employee loans (frmPrestamoEmpleado); their instalments are movimientoPrestamo rows.
create table prestamo (
    idPrestamo bigserial primary key,
    idEmpleado bigint not null,
    idSucursal bigint,
    monto double precision not null default 0,
    descripcion text,
    fechaPrestamo timestamp not null default now(),
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);
