/*
 * Bundles the switches, ids, texts and date bounds a report needs, together with the DataTable
 * reporte, and has no logic of its own. Each reader uses only the fields it needs. Fields left
 * unset keep their defaults: false for the flags, 0 for the ids, null for the references and
 * DateTime.MinValue for the dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;

namespace Common.Objetos
{
    public class ReporteDTO
    {
        public bool agrupar { get; set; }
        public bool agruparGraficaTickets { get; set; }
        public string atiende { get; set; }
        public bool buscarFolio { get; set; }
        public CatalogoReporte catalogoReporte { get; set; }
        public int consecutivo { get; set; }
        public bool desdeInicio { get; set; }
        public CatalogoElementoReporte elemento { get; set; }
        public bool esCancelados { get; set; }
        public bool esEntregados { get; set; }
        public bool esExpress { get; set; }
        public bool esFrentes { get; set; }
        public bool esKardex { get; set; }
        public bool esPorCanal { get; set; }
        public bool esPorEstatus { get; set; }
        public bool esTodos { get; set; }
        public bool esTraspaso { get; set; }
        public bool excluirIntentos { get; set; }
        public bool excluirTimbradas { get; set; }
        /// <summary>
        /// Impresiones.informacionVentaDiaria prints fechaInicio and fechaFin as dd/MM/yyyy, so the
        /// time of day never shows in that header.
        /// </summary>
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public bool filtroFechaCreacion { get; set; }
        public string folio { get; set; }
        public bool frentesRecibidos { get; set; }
        public bool graficaLocal { get; set; }
        public int idCalendarioClasificacion { get; set; }
        public int idCatalogoMovimiento { get; set; }
        public long idCliente { get; set; }
        public long idCredito { get; set; }
        public long idDatosFiscales { get; set; }
        public long idElemento { get; set; }
        public long idProducto { get; set; }
        public long idSucursalOrigen { get; set; }
        public long idUbicacion { get; set; }
        public bool incluyeDomicilio { get; set; }
        public InformacionGrafica informacionGrafica { get; set; }
        public int operacion { get; set; }
        public Orden orden { get; set; }
        public bool programacionCliente { get; set; }
        /// <summary>
        /// Assigning this property stores a reference to the table without copying its rows, so
        /// later edits to the table show through this object.
        /// </summary>
        public DataTable reporte { get; set; }
        public bool soloGeneradas { get; set; }
        public bool soloTraspasos { get; set; }
        /// <summary>
        /// informacionVentaDiaria puts sucursal.descripcion in its header, and a null sucursal
        /// leaves that cell as an empty string.
        /// </summary>
        public Sucursal sucursal { get; set; }
        public string textoReporte { get; set; }
        public int tipo { get; set; }
        /// <summary>
        /// Stays null until it is assigned, so readers must check it before enumerating.
        /// </summary>
        public List<string> usuariosPermisos { get; set; }
        public bool verProductos { get; set; }
        public bool vieneDeReporte { get; set; }
    }
}
