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
-- The administrator's employee (person 1 of the catalogos section, branch 1).
insert into empleado (idEmpleado, codigo, idPersona, idSucursal, sueldo) values (1, '0001', 1, 1, 2500);
do $$ begin perform setval('empleado_idempleado_seq', 1); end $$;
-- Reasons of stock adjustments (-1 stands for all of them).
insert into catalogoMovimientos (idCatalogoMovimiento, descripcion, tipo) values
    (-1, 'TODOS', -1),
    (1, 'AJUSTE POR CONTEO', 1),
    (2, 'DEVOLUCION A ALMACEN', 1),
    (3, 'SALIDA POR MERMA', 2);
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
-- The colonias of the branch's postal code, from which a receiver's address (datos fiscales) is chosen.
insert into cfdicodigopostal (codigopostal, descripcion, clavecolonia) values ('44100', 'CENTRO', '0001');

-- CONTPAQi through the invoicing web service (the stand-in server on this machine) for the
-- branch of App.config; the empty machine name lets every machine of the branch use it.
insert into configuracioncontpaqi (sistema, maquina, idsucursal, tipo, url, serie, codigoconcepto, sdkrutacomprobantes, sistemaorigen)
values ('PV', '', 1, 'WS', 'http://127.0.0.1:8071/', 'A', '4', '/tmp/ventas/cfdi/', 205);

-- The branch's issuer; the screens append /timbrar and /cancelar2 to urlServicio (the stand-in PAC).
insert into cfdiemisor (idsucursal, rfc, nombre, regimen, version, serie, lugarexpedicion, lugarexpedicioncp, monedadefault, urlservicio,
    apikey, rutacsdcer, rutacsdkey, claveprivada, rutacomprobantes, usuariocreacion, fechacreacion)
values (1, 'EKU9003173C9', 'EMISOR DE PRUEBA', '601', '4.0', 'F', 'MONTERREY, NUEVO LEÓN', '64000', 'MXN', 'http://127.0.0.1:8071',
    'local', '/tmp/ventas/cfdi/csd/emisor.cer', '/tmp/ventas/cfdi/csd/emisor.key', '', '/tmp/ventas/cfdi/', 'admin', now());
-- First-start data: what a fresh database needs to sign in and open the screens.
-- Every other part appends its own section at the end of this file, headed by a comment with its name.

-- catalogos
-- Administrator: user ADMIN, password admin (stored as its SHA-256 digest).

insert into pais (idpais, descripcion) values (1, 'MÉXICO');
insert into estado (idestado, descripcion, idpais) values
    (1, 'AGUASCALIENTES', 1), (2, 'BAJA CALIFORNIA', 1), (3, 'BAJA CALIFORNIA SUR', 1),
    (4, 'CAMPECHE', 1), (5, 'COAHUILA', 1), (6, 'COLIMA', 1), (7, 'CHIAPAS', 1),
    (8, 'CHIHUAHUA', 1), (9, 'CIUDAD DE MÉXICO', 1), (10, 'DURANGO', 1), (11, 'GUANAJUATO', 1),
    (12, 'GUERRERO', 1), (13, 'HIDALGO', 1), (14, 'JALISCO', 1), (15, 'ESTADO DE MÉXICO', 1),
    (16, 'MICHOACÁN', 1), (17, 'MORELOS', 1), (18, 'NAYARIT', 1), (19, 'NUEVO LEÓN', 1),
    (20, 'OAXACA', 1), (21, 'PUEBLA', 1), (22, 'QUERÉTARO', 1), (23, 'QUINTANA ROO', 1),
    (24, 'SAN LUIS POTOSÍ', 1), (25, 'SINALOA', 1), (26, 'SONORA', 1), (27, 'TABASCO', 1),
    (28, 'TAMAULIPAS', 1), (29, 'TLAXCALA', 1), (30, 'VERACRUZ', 1), (31, 'YUCATÁN', 1),
    (32, 'ZACATECAS', 1);
insert into municipio (idmunicipio, descripcion, idestado) values (1, 'GUADALAJARA', 14), (2, 'ZAPOPAN', 14);
insert into ciudad (idciudad, descripcion, idestado) values (1, 'GUADALAJARA', 14), (2, 'ZAPOPAN', 14);
insert into colonia (descripcion, codigopostal, idestado, idmunicipio, parametro, flete, fletedomingo, kilometros, costokm, tipo, usuariocreacion) values
    ('CENTRO', '44100', 14, 1, 100, 150, 250, 3, 10, 0, 'ADMIN'), ('AMERICANA', '44160', 14, 1, 120, 180, 300, 6, 10, 0, 'ADMIN');
insert into parametrocolonia (kilometrosinicio, kilometrosfin, parametro, envio, enviodomingofestivo, costokm) values
    (0, 5, 100, 150, 250, 10), (5, 10, 120, 180, 300, 10), (10, 20, 150, 250, 400, 12), (20, 50, 250, 400, 600, 15);
do $$ begin perform setval('pais_idpais_seq', 1); perform setval('estado_idestado_seq', 32); perform setval('municipio_idmunicipio_seq', 2); perform setval('ciudad_idciudad_seq', 2); end $$;

insert into tipopersona (idtipopersona, tipopersona, descripcion) values (1, 'F', 'FÍSICA'), (2, 'M', 'MORAL');
insert into segmentocliente (idsegmentocliente, descripcion) values (1, 'GENERAL'), (2, 'EMPLEADO');
insert into formapago (idformapago, descripcion, requierereferencia) values
    (1, 'EFECTIVO', false), (2, 'CHEQUE', true), (3, 'TRANSFERENCIA', true), (4, 'MEJORAVIT', true),
    (5, 'TARJETA DE CRÉDITO', true), (6, 'TARJETA DE DÉBITO', true), (9, 'VALE', true), (11, 'SALDO A FAVOR', false);
insert into area (idarea, descripcion) values (1, 'ADMINISTRACION'), (2, 'VENTAS'), (3, 'LOGISTICA'), (4, 'TRANSFERENCIAS'), (5, 'TALLER'), (6, 'ALMACEN');
do $$ begin perform setval('area_idarea_seq', 6); end $$;
insert into ubicacion (claveubicacion, descripcion) values ('A1', 'ALMACÉN PASILLO 1'), ('A2', 'ALMACÉN PASILLO 2'), ('PATIO', 'PATIO');
-- The product with which a client's incident or saldo a favor enters a remisión (frmRemision.regresarIncidencia).
insert into producto (codigointerno, descripcion) values ('INCIDENCIA', 'INCIDENCIA DEL CLIENTE');
-- The freight products that Generar adds when a remisión is under its colony's threshold (frmRemision.validarCobroEnvio);
-- their price is the envío shown on the screen.
insert into producto (codigointerno, descripcion) values ('999999', 'ENVÍO'), ('9999999', 'ENVÍO DOMINGO O FESTIVO'), ('99999999', 'ENVÍO EXPRESS');

-- The branch (App.config idSucursal) with its configuration values and print header.
insert into sucursal (idsucursal, descripcion, abreviatura, idestado) values (1, 'MATRIZ', 'MAT', 14);
do $$ begin perform setval('sucursal_idsucursal_seq', 1); end $$;
insert into configuracionsucursal (idsucursal, codigo, descripcion, valor) values
    (1, '00001', 'Monto para retiros', '5000'), (1, '00002', 'Recordatorio para Retiros', '3'),
    (1, 'textoImpresionTitulo', 'Impresión', 'MATERIALES MATRIZ'), (1, 'textoImpresionSucursal', 'Impresión', 'SUCURSAL MATRIZ'),
    (1, 'textoImpresionRfc', 'Impresión', 'RFC: XAXX010101000'), (1, 'textoImpresionCalleNumero', 'Impresión', 'AV. JUÁREZ 100'),
    (1, 'textoImpresionColoniaCp', 'Impresión', 'COL. CENTRO CP 44100'), (1, 'textoImpresionMunicipio', 'Impresión', 'GUADALAJARA, JALISCO'),
    (1, 'textoImpresionTelefonos', 'Impresión', 'TEL. 33 0000 0000'), (1, 'textoImpresionFacebook', 'Impresión', 'facebook.com/materialesmatriz'),
    (1, 'textoImpresionUrlPedidoEnLinea', 'Impresión', 'http://127.0.0.1/pedidos'),
    (1, 'impresionTicket1', 'Ticket', 'MATERIALES MATRIZ'), (1, 'impresionTicket2', 'Ticket', 'AV. JUÁREZ 100, COL. CENTRO'),
    (1, 'impresionTicket3', 'Ticket', 'GUADALAJARA, JALISCO CP 44100'), (1, 'impresionTicket4', 'Ticket', 'RFC: XAXX010101000'),
    (1, 'impresionTicket5', 'Ticket', 'TEL. 33 0000 0000'), (1, 'impresionTicket6', 'Ticket', 'GRACIAS POR SU COMPRA'),
    (1, 'impresionTicket7', 'Ticket', '');
insert into impresionsucursal (idsucursal, abreviatura, titulo, rfc, callenumero, coloniacp, telefono, nombreimpresora) values
    (1, 'MAT', 'MATERIALES MATRIZ', 'XAXX010101000', 'AV. JUÁREZ 100', 'COL. CENTRO CP 44100', '33 0000 0000', 'PDF');

-- This machine (named as Mono's Environment.MachineName gives it) prints every element on the CUPS queue PDF
-- and is a cash desk (tipo de equipo 2, CAJA).
\set equipo `hostname`
insert into configuracionimpresoras (nombreequipo, elementoimpresion, nombreimpresora, estermica, numerocopias)
    select distinct n, e, 'PDF', false, 1 from unnest(array[:'equipo', split_part(:'equipo', '.', 1)]) n, unnest(array['impresoraTicket', 'impresoraRemision', 'impresoraReportes',
    'impresoraVales', 'impresoraRequisicion', 'impresoraTraspaso', 'impresoraTransferencias', 'impresoraNomina', 'impresoraDiaExtra']) e;
insert into tipoequipo (idtipo, descripcion) values (1, 'BATCH'), (2, 'CAJA'), (3, 'MOSTRADOR');
insert into configuracionequipo (nombreequipo, idtipo) select distinct n, 2 from unnest(array[:'equipo', split_part(:'equipo', '.', 1)]) n;

-- Mail goes to the local SMTP sink.
insert into configuracioncorreo (codigo, servidor, puerto, usuario, password, ssl, correo, nombre) values
    ('001', '127.0.0.1', 2525, 'ventas@localhost', '', false, 'ventas@localhost', 'VENTAS');

-- General parameters: those that need a remote server, XPS printing or a fixed branch stay off.
insert into parametrogeneral (codigo, activo) values
    ('CARGAR_PROMOCIONES_DESDE_PRODUCTOS', true), ('DEVOLUCIONES_SOLO_PAGADOS', true),
    ('FOLIO_ROJO_REMISIONES', true), ('IMPRIMIR_ESTRELLITA', true),
    ('MOSTRAR_COMENTARIOS_AL_BUSCAR_REMISION', true), ('MOSTRAR_COMISION_PAGOS', true),
    ('MOSTRAR_CONFIRMACION_PRODUCTOS', true), ('MOSTRAR_MENSAJE_DE_CONFIRMACION', true),
    ('MULTICORREOS_ENVIO_FACTURAS', true), ('NUEVA_FACTURACION', true), ('VER_EXTENSIONES', true),
    ('VER_PROMOS_PRODUCTOS', true), ('VER_TABLERO_NOTIFICACIONES', true);
insert into parametrogeneral (codigo, activo) values
    ('AFECTAR_INTERNET', false), ('AFECTAR_INTERNET_CAMIONES', false),
    ('AFECTAR_INTERNET_CLIENTES', false), ('AFECTAR_INTERNET_COLONIAS', false),
    ('AFECTAR_INTERNET_EMPLEADOS', false), ('AFECTAR_INTERNET_PRODUCTOS', false),
    ('AFECTAR_INTERNET_PROVEEDORES', false), ('AFECTAR_INTERNET_UBICACIONES', false),
    ('AFECTAR_INTERNET_USUARIOS', false), ('BLOQUEAR_PAGO_FOLIO_ROJO', false),
    ('DESCARGAR_NOMINAS', false), ('EVITAR_MOVIMIENTO_VENTANA', false),
    ('EVITAR_TODOS_REPORTE_MOVIMIENTOS', false), ('FACTURACION_SIGNAL_R', false),
    ('IMPRESION_EN_IMAGEN', false), ('IMPRESORA_TRANSFERENCIAS', false),
    ('IMPRIMIR_MEJORAVIT_DATOS_MATRIZ', false), ('IMPRIMIR_XPS', false), ('MIGRAR_NOMINAS', false),
    ('PROCESAR_FACTURAS_PROGRAMADAS', false), ('USO_CLAVE_PERSONAL', false),
    ('USO_CLAVE_PERSONAL_NOMINA', false), ('VALIDAR_CORTE_DIA_EXTRA', false),
    ('VALIDAR_CORTE_PRESTAMO_MIERCOLES', false);

-- The administrator (employee 1, person 1) holds every permission code and menu Tag the screens check, but
-- MNU_VENT_TABLERO_TRA, which limits the board to transfers.
insert into persona (idpersona, nombre, apellidopaterno, apellidomaterno, usuariocreacion) values (1, 'ADMINISTRADOR', '', '', 'ADMIN');
do $$ begin perform setval('persona_idpersona_seq', 1); end $$;
insert into usuario (idusuario, username, password, idempleado, estatus, clavepersonal, tipopermiso, usuariocreacion) values
    (1, 'ADMIN', '8c6976e5b5410415bde908bd4dee15dfb167a9c873fc4bb8a81f6f2ab448a918', 1, 0, '0000', 'ADMINISTRADOR', 'ADMIN');
do $$ begin perform setval('usuario_idusuario_seq', 1); end $$;
-- Every area but ALMACEN, which stays for the administrator's requisiciones to be sent to.
insert into empleadoarea (idempleado, idarea) values (1, 1), (1, 2), (1, 3), (1, 4), (1, 5);
insert into permisousuario (username, permiso) select 'ADMIN', p from unnest(array[
    'MNU_ACT_PERMISO', 'MNU_ADMON', 'MNU_ADMON_AUDIT', 'MNU_ADMON_FESTIVO', 'MNU_ADMON_FLUJO',
    'MNU_ADMON_PERSO', 'MNU_ANDAM', 'MNU_ANDAM_RENTAR', 'MNU_ARCH', 'MNU_ARCH_ACTUALIZA',
    'MNU_ARCH_COFIGURA', 'MNU_ARCH_COF_RETI', 'MNU_ARCH_CONF_EQUIPO', 'MNU_ARCH_IMPRESORA',
    'MNU_ARCH_SALIR', 'MNU_AYUD', 'MNU_AYUD_ACERCA', 'MNU_AYUD_MANUAL', 'MNU_CAM_PASS', 'MNU_CATA',
    'MNU_CATA_AREA', 'MNU_CATA_CAMION', 'MNU_CATA_CLIENTE', 'MNU_CATA_COLONIA',
    'MNU_CATA_EMPLEADO', 'MNU_CATA_LINEA', 'MNU_CATA_MARCA', 'MNU_CATA_MUNICIPIO',
    'MNU_CATA_PAQUE', 'MNU_CATA_PARAMETRO', 'MNU_CATA_PRODUCTO', 'MNU_CATA_PROMO',
    'MNU_CATA_PROVEEDOR', 'MNU_CATA_SUBLINEA', 'MNU_CATA_SUCURSAL', 'MNU_CATA_UBICACION',
    'MNU_CATA_UNIFORMES', 'MNU_CATA_USUARIO', 'MNU_CERRAR', 'MNU_FACT', 'MNU_FACT_COLO',
    'MNU_FACT_CONFIG', 'MNU_FACT_DATOS', 'MNU_FACT_FACTURAS', 'MNU_FACT_LIBRE', 'MNU_FACT_PROG',
    'MNU_FACT_VALID', 'MNU_FINA', 'MNU_FINA_AJUSTE', 'MNU_FINA_CAMION', 'MNU_FINA_CREDITO',
    'MNU_FINA_DESPAGO', 'MNU_FINA_EGRESO', 'MNU_FINA_EXTRAS', 'MNU_FINA_PAGOS', 'MNU_FINA_RETIRO',
    'MNU_FINA_SALDO_FAVOR', 'MNU_FINA_SUELDO', 'MNU_FINA_VALES', 'MNU_INICIAR', 'MNU_INVE',
    'MNU_INVE_AJUSTE_INVE', 'MNU_INVE_CALCOMPRAS', 'MNU_INVE_CALCONTEO', 'MNU_INVE_CLASIFICA',
    'MNU_INVE_FALTANTE', 'MNU_INVE_MAT_DAN', 'MNU_INVE_MOVIMIENTO', 'MNU_INVE_NEGATIVO',
    'MNU_INVE_ORDENCOMPRA', 'MNU_INVE_ORDENTRASPA', 'MNU_INVE_PRODUCCION', 'MNU_INVE_RECALCULO',
    'MNU_INVE_REQUISICION', 'MNU_INVE_USO_INTERNO', 'MNU_NOMINA', 'MNU_NOMINA_AHORRO',
    'MNU_NOMINA_CONSU', 'MNU_NOMINA_MOVIM', 'MNU_NOMINA_PRESTAMO', 'MNU_NOMINA_REGISTRO',
    'MNU_NOMINA_REPORTE', 'MNU_NOMINA_REP_CTRL', 'MNU_NOMINA_VACACION', 'MNU_PENDIENTES',
    'MNU_REPO', 'MNU_REPO_ADQUI', 'MNU_REPO_ATIPICA', 'MNU_REPO_CANCELACION', 'MNU_REPO_CLIE_PROD',
    'MNU_REPO_COBRO', 'MNU_REPO_CRED', 'MNU_REPO_DEMOVIMIENT', 'MNU_REPO_DESPAGO',
    'MNU_REPO_ENCUESTAS', 'MNU_REPO_FROJO', 'MNU_REPO_GRAFICAS', 'MNU_REPO_GRAF_LOG',
    'MNU_REPO_INC', 'MNU_REPO_LISTAPRODUC', 'MNU_REPO_MAT_DANIADO', 'MNU_REPO_METAS',
    'MNU_REPO_MOV_TALLER', 'MNU_REPO_ORDENES', 'MNU_REPO_PEDIDOSCLIE', 'MNU_REPO_PORPRODUCTO',
    'MNU_REPO_PRODUCCION', 'MNU_REPO_PROD_FREN', 'MNU_REPO_PROMO', 'MNU_REPO_RETIRO',
    'MNU_REPO_SUBIR_INFOR', 'MNU_REPO_TRASPASO', 'MNU_REPO_USO_INT', 'MNU_REPO_VALES',
    'MNU_REPO_VARIOS', 'MNU_REPO_VENTAS', 'MNU_REPO_VEN_ESTATUS', 'MNU_REPO_VIAJ_CHOFER',
    'MNU_REP_BEREL', 'MNU_REP_BEREL_VENTAS', 'MNU_SELLO', 'MNU_SELLO_ADMON', 'MNU_SELLO_ESTRUCT',
    'MNU_TALLER', 'MNU_TALLER_CAMION', 'MNU_TALLER_FALLA', 'MNU_TALLER_OC', 'MNU_TALLER_OT',
    'MNU_TALLER_OTRA', 'MNU_TALLER_REFA', 'MNU_TALLER_REP_LOG', 'MNU_TALLER_TRASPASO',
    'MNU_TALLER_UI', 'MNU_UNIF', 'MNU_UNIF_CATALOGO', 'MNU_UNIF_OT', 'MNU_UNIF_TRAS', 'MNU_VENT',
    'MNU_VENT_ASIGNACION', 'MNU_VENT_ATIPICA', 'MNU_VENT_DEVOLUCION', 'MNU_VENT_ENV_COB',
    'MNU_VENT_ESTADISTICA', 'MNU_VENT_ESTAD_USUAR', 'MNU_VENT_FOLIOS', 'MNU_VENT_GRAFICA',
    'MNU_VENT_GRAFICA_TIC', 'MNU_VENT_INGRESOS', 'MNU_VENT_INVE_BER', 'MNU_VENT_INVE_SUC',
    'MNU_VENT_PAG_CERO', 'MNU_VENT_PAG_GEN_VAL', 'MNU_VENT_PAG_PARCIAL', 'MNU_VENT_PEDIDO',
    'MNU_VENT_PED_SUC', 'MNU_VENT_PREC_SUC', 'MNU_VENT_PRESUPUESTO', 'MNU_VENT_TABLERO',
    'MNU_VENT_TABLE_ANDAM', 'MNU_VENT_TABLE_PAGO', 'MNU_VENT_TRASPASO',
    'MNU_VENT_TRAS_SUC', 'MNU_VENT_VENCIDO_LOG', 'MNU_VENT_VENCIDO_NOR', 'VEN_CFDI_ENVI_DOC',
    'VEN_CFDI_GENERAR', 'VEN_CFDI_OMITIR_MSJ', 'VEN_CFDI_SIGNAL', 'VEN_CFDI_VER_DOC',
    'VEN_CLI_ACT_DESAC', 'VEN_CLI_CARGA_EXCEL', 'VEN_CLI_DIRECCION', 'VEN_CLI_D_FISC',
    'VEN_CLI_EDITAR', 'VEN_CLI_EXPORTAR', 'VEN_CLI_INC', 'VEN_CLI_NUEVO', 'VEN_CLI_PEDIDOS',
    'VEN_CLI_S_FAV', 'VEN_CLI_TELEFONO', 'VEN_CLI_U_ALTA', 'VEN_CLI_U_MODI', 'VEN_COL_VER_CAMPOS',
    'VEN_COL_VER_COSTOKM', 'VEN_CONF_GUARDAR', 'VEN_DEVO_AUTORIZA', 'VEN_DEVO_CANCELAR',
    'VEN_DEVO_CAN_AUTO', 'VEN_DEVO_REIMPRIME', 'VEN_ENV_CANCELAR', 'VEN_FACTU_CANCEL',
    'VEN_FACTU_DESLIGAR', 'VEN_FACTU_ERRORES', 'VEN_FLU_ENTREGADO', 'VEN_FLU_FALTANTE',
    'VEN_FLU_VENT', 'VEN_MUNI_EDITAR', 'VEN_MUNI_NUEVO', 'VEN_NOMI_SOLO_PRESTA',
    'VEN_NOMI_VER_PERCE', 'VEN_NOMI_VER_SUCURSA', 'VEN_PRI_ENVIOS', 'VEN_PRI_MOVI',
    'VEN_PRI_TALLER', 'VEN_PROD_CONTPAQI', 'VEN_PROD_EDITAR', 'VEN_PROD_EDITAR_ARCH',
    'VEN_PROD_EDITAR_GRID', 'VEN_PROD_EDITAR_PESO', 'VEN_PROD_MOD_0123', 'VEN_PROD_MOD_IMAGE',
    'VEN_PROD_NUEVO', 'VEN_PROD_OCUL_PRECIO', 'VEN_PROD_PENDIENTES', 'VEN_PROD_PROVEEDOR',
    'VEN_PROD_VER_COMENTA', 'VEN_PROD_VER_EXISTEN', 'VEN_PROD_VER_PESO', 'VEN_PROD_V_PRE_COMPR',
    'VEN_PROD_ZONA', 'VEN_REM_001_002', 'VEN_REM_CAMBIA_FECHA', 'VEN_REM_CANCELAR',
    'VEN_REM_CANC_PAGADA', 'VEN_REM_CFDI', 'VEN_REM_COMENTARIOS', 'VEN_REM_COTIZA',
    'VEN_REM_ENC_ENTRE', 'VEN_REM_ENC_POSTV', 'VEN_REM_ENC_SERV', 'VEN_REM_ENVIAR',
    'VEN_REM_F_ROJO', 'VEN_REM_GEN_REM', 'VEN_REM_IMPRIMIR', 'VEN_REM_IMPRIMIR_CER',
    'VEN_REM_IMPR_ALTER', 'VEN_REM_IMP_C_LLEVA', 'VEN_REM_MODIF_DATOS', 'VEN_REM_MODIF_PRECIO',
    'VEN_REM_MODIF_PREC_N', 'VEN_REM_PAGAR', 'VEN_REM_PAG_VIAJES', 'VEN_REM_PDF',
    'VEN_REM_REHABILITAR', 'VEN_REM_REIMPRIM', 'VEN_REM_SOL_CANC', 'VEN_REM_VIAJES',
    'VEN_REP_MET_AREA', 'VEN_REP_MOVI_CONTRA', 'VEN_REP_MOVI_CON_AUT', 'VEN_REQUI_CANCELAR',
    'VEN_REQUI_CAN_AUTORI', 'VEN_REQUI_CHOFER', 'VEN_REQUI_REGRESAR', 'VEN_TICKETS_PAGAR',
    'VEN_TICK_CFDI', 'VEN_TRAS_F_ROJO', 'VEN_VALE_LIBRE', 'VEN_VAL_REHABILITAR']) p;
-- Permission profiles that the user form copies onto a user (DEFAULT: counter sales; ENCARGADO BEREL: also Berel reports).
insert into perfilpermiso (perfil, permiso) select 'DEFAULT', p from unnest(array['MNU_VENT', 'MNU_VENT_PEDIDO',
    'MNU_VENT_PRESUPUESTO', 'MNU_CATA', 'MNU_CATA_CLIENTE', 'MNU_CATA_PRODUCTO', 'VEN_REM_GEN_REM', 'VEN_REM_COTIZA',
    'VEN_REM_IMPRIMIR', 'VEN_REM_PAGAR']) p;
insert into perfilpermiso (perfil, permiso) select 'ENCARGADO BEREL', permiso from perfilpermiso where perfil = 'DEFAULT'
    union select 'ENCARGADO BEREL', p from unnest(array['MNU_REP_BEREL', 'MNU_REP_BEREL_VENTAS']) p;
-- reportes
-- The invoices report of the invoice list: the stamped and pending CONTPAQi documents of the range, of one concept or all.
insert into reporteSql (nombre, consulta) values ('reporteFacturas',
    'select d.fechacreacion as "Fecha", coalesce(d.serie, '''') as "Serie", d.folio as "Folio", d.consecutivoelemento as "Elemento",
        coalesce(f.rfc, '''') as "RFC", coalesce(nullif(f.nombrerazonsocial, ''''), d.razonsocialgenerica, '''') as "razonSocial",
        coalesce(d.codigoconcepto, '''') as "Concepto", d.monto as "Monto", case when d.timbrado then ''SI'' else ''NO'' end as "Timbrado",
        case when d.elementocancelado then ''SI'' else ''NO'' end as "Cancelado", coalesce(d.usuariocreacion, '''') as "Usuario"
    from documento d left join datosfiscales f on f.iddatosfiscales = d.iddatosfiscales
    where d.fechacreacion >= @fechaInicio and d.fechacreacion < @fechaFin and (@concepto = '''' or d.codigoconcepto = @concepto)
    order by d.fechacreacion, d.serie, d.folio');
-- smoke-nomina
-- A truck of the fleet: trucks come only from the central database (migration), and the workshop screens choose from them.
insert into camion (codigoInterno, descripcion, costoViaje) values ('C-01', 'CAMION 1', 0);
-- The administrator works with every payroll concept (the consumos list shows only the user's concepts).
insert into usuarioConcepto (username, codigoConcepto) select 'ADMIN', codigoConcepto from conceptoNomina where codigoConcepto <> '000';
-- A driver (job 4) and a mechanic (job 5) of branch 1: shipments and workshop inspections choose them.
with p as (insert into persona (nombre, apellidopaterno, usuariocreacion) values ('CHOFER', 'UNO', 'ADMIN') returning idpersona)
insert into empleado (codigo, idPersona, idSucursal, idPuesto, sueldo) select '0002', idpersona, 1, 4, 2500 from p;
with p as (insert into persona (nombre, apellidopaterno, usuariocreacion) values ('MECANICO', 'UNO', 'ADMIN') returning idpersona)
insert into empleado (codigo, idPersona, idSucursal, idPuesto, sueldo) select '0003', idpersona, 1, 5, 2500 from p;
