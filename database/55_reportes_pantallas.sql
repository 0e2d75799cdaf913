-- Tables the report screens read and no other area holds (reportesfrm): employees' acquisitions of goods,
-- damaged goods and the remisión surveys. The capture screens that fill them are written elsewhere.
create table adquisicion (
    idAdquisicion bigserial primary key,
    consecutivo int not null default 0,
    idSucursal bigint,
    idEmpleado bigint,
    descripcionConcepto text,
    monto double precision not null default 0,
    periodos int not null default 0,
    comentarios text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);
create table materialDaniado (
    idMaterialDaniado bigserial primary key,
    consecutivo int not null default 0,
    idSucursal bigint,
    idProducto bigint,
    codigoInterno text,
    descripcion text,
    cantidad double precision not null default 0,
    comentarios text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);
create table encuesta (
    idEncuesta bigserial primary key,
    idRemision bigint not null,
    tipo text not null,
    calificacion int not null default 0,
    comentarios text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);
