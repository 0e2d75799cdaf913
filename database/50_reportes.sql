-- Reports (part reportes): the tables the reports read that no other area defines.
-- Columns are named as the entities' properties; enums are stored as their integer values.

-- Monthly sales goal (and weekly express goal) of each user of an area (frmReporteMetas).
create table metaArea (
    idArea int not null,
    username text not null,
    meta double precision not null default 0,
    metaExpress double precision not null default 0,
    primary key (idArea, username)
);

-- Purchase orders (frmReporteOrdenes).
create table orden (
    idOrden bigserial primary key,
    consecutivo int not null default 0,
    idSucursal bigint,
    idProveedor bigint,
    tipoOrden int not null default 0,
    metodoSurtido int not null default 0,
    estatus int not null default 0,
    usuarioAutoriza text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);
create table productoOrden (
    idProductoOrden bigserial primary key,
    idOrden bigint not null,
    idProducto bigint not null,
    cantidad double precision not null default 0,
    precioCompra double precision not null default 0
);

-- Internal use of goods (frmReporteUsoInterno).
create table usoInterno (
    idUsoInterno bigserial primary key,
    consecutivo int not null default 0,
    idSucursal bigint,
    idArea int,
    tipo int not null default 0,
    solicita text,
    entrega text,
    autoriza text,
    comentarios text,
    estatus int not null default 0,
    total double precision not null default 0,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);
create table productoUsoInterno (
    idProductoUsoInterno bigserial primary key,
    idUsoInterno bigint not null,
    idProducto bigint,
    codigoInterno text,
    descripcion text,
    cantidad double precision not null default 0,
    precio double precision not null default 0
);

-- Stored report queries run by ReporteSqlModelo; they take their values as parameters (@fechaInicio, @fechaFin, @concepto).
create table reporteSql (
    nombre text primary key,
    consulta text not null
);
