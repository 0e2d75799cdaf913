-- personal
-- Payroll concepts ("000" is the placeholder the screens select when nothing is chosen).
insert into conceptoNomina (codigoConcepto, descripcion, vacaciones) values
    ('000', 'SELECCIONAR', false),
    ('005', 'FALTA JUSTIFICADA', false),
    ('007', 'PRESTAMO MIERCOLES', false),
    ('008', 'CONSUMO DE MERCANCIA', false),
    ('010', 'RETARDOS', false),
    ('012', 'FALTA', false),
    ('013', 'CONSUMO POR REMISION', false),
    ('014', 'UNIFORMES', false),
    ('020', 'RETIRO DE AHORRO', false),
    ('026', 'UNIFORMES SIN COSTO', false),
    ('030', 'VACACIONES', true),
    ('031', 'INCAPACIDAD', true);
-- Workshop faults: general faults, and under each the possible faults ("GENERAL - POSIBLE").
insert into fallaGeneralTaller (codigoFalla, padre, descripcion) values
    ('F01', '', 'MOTOR'),
    ('F02', '', 'FRENOS'),
    ('F03', '', 'LLANTAS'),
    ('F04', '', 'ELECTRICO'),
    ('F0101', 'F01', 'MOTOR - NO ENCIENDE'),
    ('F0102', 'F01', 'MOTOR - SOBRECALENTAMIENTO'),
    ('F0201', 'F02', 'FRENOS - NO FRENA'),
    ('F0301', 'F03', 'LLANTAS - PONCHADURA'),
    ('F0401', 'F04', 'ELECTRICO - SIN LUCES');
-- Reasons of stock adjustments (-1 stands for all of them).
insert into catalogoMovimientos (idCatalogoMovimiento, descripcion, tipo) values
    (-1, 'TODOS', 3),
    (1, 'AJUSTE POR CONTEO', 2),
    (2, 'DEVOLUCION A ALMACEN', 2);
-- Folder catalogue of the branch document structure.
insert into estructuraCarpetas (codigo, padre, nombreCarpeta, orden, permiteAgregar, permiteModificar) values
    ('CP100', '', 'DOCUMENTOS', 1, false, false),
    ('CP110', 'CP100', 'CONTRATOS', 1, true, true),
    ('CP120', 'CP100', 'PERMISOS', 2, true, true),
    ('CP121', 'CP120', 'PROTECCION CIVIL', 1, true, true);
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
