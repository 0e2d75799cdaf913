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
