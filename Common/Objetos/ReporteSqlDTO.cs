using System;
using Common.Entities;

namespace Common.Objetos
{
    public class ReporteSqlDTO
    {
        public string concepto { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public Reporte reporte { get; set; }
    }
}
