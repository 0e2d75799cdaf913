/*
 * Plain holder that pairs a DataTable with a concepto string and start and end dates.
 */
using System;
using System.Data;

namespace Common.Objetos
{
    public class ReporteSqlDTO
    {
        public string concepto { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public DataTable reporte { get; set; }
    }
}
