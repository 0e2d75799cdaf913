-- cfdi
-- SAT catalogues the invoicing screens choose from.
insert into cfdiformapago (formapago, descripcion) values
    ('01', '01 - Efectivo'), ('02', '02 - Cheque nominativo'), ('03', '03 - Transferencia electrónica de fondos'),
    ('04', '04 - Tarjeta de crédito'), ('28', '28 - Tarjeta de débito'), ('99', '99 - Por definir');
insert into cfdimetodopago (metodopago, descripcion) values
    ('PUE', 'PUE - Pago en una sola exhibición'), ('PPD', 'PPD - Pago en parcialidades o diferido');
insert into cfdimoneda (moneda, descripcion) values ('MXN', 'MXN'), ('USD', 'USD');
insert into cfdiregimenfiscal (regimenfiscal, descripcion) values
    ('601', '601 - General de Ley Personas Morales'), ('603', '603 - Personas Morales con Fines no Lucrativos'),
    ('605', '605 - Sueldos y Salarios e Ingresos Asimilados a Salarios'), ('606', '606 - Arrendamiento'),
    ('612', '612 - Personas Físicas con Actividades Empresariales y Profesionales'), ('616', '616 - Sin obligaciones fiscales'),
    ('621', '621 - Incorporación Fiscal'), ('626', '626 - Régimen Simplificado de Confianza');
insert into cfdiusocfdi (usocfdi, descripcion) values
    ('G01', 'G01 - Adquisición de mercancías'), ('G03', 'G03 - Gastos en general'), ('I01', 'I01 - Construcciones'),
    ('S01', 'S01 - Sin efectos fiscales'), ('CP01', 'CP01 - Pagos');
insert into cfditipocomprobante (tipodecomprobante, descripcion) values ('I', 'Ingreso'), ('E', 'Egreso'), ('T', 'Traslado'), ('P', 'Pago');
insert into cfdiexportacion (claveexportacion, descripcion) values
    ('01', '01 - No aplica'), ('02', '02 - Definitiva con clave A1'), ('03', '03 - Temporal');
insert into cfdimotivocancelacion (clavemotivo, descripcion) values
    ('01', '01 - Comprobante emitido con errores con relación'), ('02', '02 - Comprobante emitido con errores sin relación'),
    ('03', '03 - No se llevó a cabo la operación'), ('04', '04 - Operación nominativa relacionada en una factura global');
insert into cfdiunidad (unidad, descripcion) values ('H87', 'Pieza'), ('KGM', 'Kilogramo'), ('MTR', 'Metro'), ('E48', 'Unidad de servicio');

-- CONTPAQi through the invoicing web service (the stand-in server on this machine) for the
-- branch of App.config; the empty machine name lets every machine of the branch use it.
insert into configuracioncontpaqi (sistema, maquina, idsucursal, tipo, url, serie, codigoconcepto, sdkrutacomprobantes, sistemaorigen)
values ('PV', '', 1, 'WS', 'http://127.0.0.1:8071/', 'A', '4', '/tmp/ventas/cfdi/', 205);

-- The branch's issuer; the screens append /timbrar and /cancelar2 to urlServicio (the stand-in PAC).
insert into cfdiemisor (idsucursal, rfc, nombre, regimen, version, serie, lugarexpedicion, lugarexpedicioncp, monedadefault, urlservicio,
    apikey, rutacsdcer, rutacsdkey, claveprivada, rutacomprobantes, usuariocreacion, fechacreacion)
values (1, 'EKU9003173C9', 'EMISOR DE PRUEBA', '601', '4.0', 'F', 'MONTERREY, NUEVO LEÓN', '64000', 'MXN', 'http://127.0.0.1:8071',
    'local', '/tmp/ventas/cfdi/csd/emisor.cer', '/tmp/ventas/cfdi/csd/emisor.key', '', '/tmp/ventas/cfdi/', 'admin', now());
