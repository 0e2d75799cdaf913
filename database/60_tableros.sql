-- Tables of the cash and stock screens (tableros).
-- A withdrawal of cash from a user's drawer: it takes its amount off the user's retiroDiario of the day.
create table retiro (
    idRetiro bigserial primary key,
    identificador int not null,
    idSucursal bigint not null,
    consecutivo int not null,
    montoRetirado double precision not null,
    numeroImpresion int not null default 0,
    usuarioAutoriza text,
    usuarioCreacion text,
    fechaCreacion timestamp not null default now()
);

-- Damaged goods registered at a branch; the rows of one capture share its consecutivo. The report screens'
-- file (55) may already hold the same table.
create table if not exists materialDaniado (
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
