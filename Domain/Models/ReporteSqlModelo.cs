using System.Data;
using Common.Objetos;
using Dapper;

namespace Domain.Models
{
    /// <summary>Runs the report queries stored in the reporteSql table with the filter's values as parameters.</summary>
    public class ReporteSqlModelo
    {
        /// <summary>The invoices report: the stored query "reporteFacturas" over the date range and concept.</summary>
        public ReporteSqlDTO reporteFacturas(ReporteSqlDTO reporteSqlDTO)
        {
            using (IDbConnection conexion = Conexion.abrir())
            {
                string consulta = conexion.ExecuteScalar<string>("select consulta from reporteSql where nombre = @nombre", new { nombre = "reporteFacturas" });
                reporteSqlDTO.reporte = new DataTable();
                if (consulta != null)
                {
                    reporteSqlDTO.reporte.Load(conexion.ExecuteReader(consulta, new
                    {
                        fechaInicio = reporteSqlDTO.fechaInicio.Date,
                        fechaFin = reporteSqlDTO.fechaFin.Date.AddDays(1),
                        concepto = reporteSqlDTO.concepto ?? ""
                    }));
                }
                return reporteSqlDTO;
            }
        }
    }
}
