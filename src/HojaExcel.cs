using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace Presentation.Formularios
{
    /// <summary>
    /// Fills a DataTable from an Excel sheet with the forms' own OleDb query, "select a, b from [Hoja$]
    /// where … order by …" (Mono has no OleDb provider for Excel files): the sheet is read with
    /// ExcelDataReader, its first row naming the columns, the where and order by run as a DataView
    /// filter and sort, and the selected columns keep the query's names.
    /// </summary>
    internal static class HojaExcel
    {
        private static readonly Regex consulta = new Regex(@"^\s*select\s+(?<columnas>.+?)\s+from\s+\[(?<hoja>.+)\$\](\s+where\s+(?<filtro>.+?))?(\s+order\s+by\s+(?<orden>.+?))?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>Adds the query's rows to the table; any failure comes out as a DataException.</summary>
        internal static void llenar(DataTable tabla, string archivo, string consultaSql)
        {
            try
            {
                Match partes = consulta.Match(consultaSql);
                if (!partes.Success)
                    throw new DataException("Consulta no soportada para una hoja de Excel: " + consultaSql);
                string[] columnas = partes.Groups["columnas"].Value.Split(',').Select(c => c.Trim()).ToArray();
                DataTable hoja = leerHoja(archivo, partes.Groups["hoja"].Value);
                DataTable resultado = new DataView(hoja, partes.Groups["filtro"].Value, partes.Groups["orden"].Value, DataViewRowState.CurrentRows).ToTable(tabla.TableName, false, columnas);
                for (int i = 0; i < columnas.Length; i++)
                    resultado.Columns[i].ColumnName = columnas[i];
                tabla.Merge(resultado);
            }
            catch (Exception ex) when (!(ex is DataException))
            {
                throw new DataException(ex.Message, ex);
            }
        }

        /// <summary>A column whose values are all numbers (or all dates) keeps that type, as the Excel driver did; any other is text.</summary>
        private static DataTable leerHoja(string archivo, string nombreHoja)
        {
            var filas = new List<object[]>();
            using (var stream = File.Open(archivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var lector = ExcelReaderFactory.CreateReader(stream))
            {
                while (lector.Name != nombreHoja)
                {
                    if (!lector.NextResult())
                        throw new DataException("El archivo no tiene la hoja '" + nombreHoja + "'.");
                }
                while (lector.Read())
                {
                    filas.Add(Enumerable.Range(0, lector.FieldCount).Select(lector.GetValue).ToArray());
                }
            }
            var hoja = new DataTable();
            for (int c = 0; filas.Count > 0 && c < filas[0].Length; c++)
            {
                var valores = filas.Skip(1).Select(f => f[c]).Where(v => v != null).ToList();
                Type tipo = valores.Count > 0 && valores.All(v => v is double) ? typeof(double)
                    : valores.Count > 0 && valores.All(v => v is DateTime) ? typeof(DateTime) : typeof(string);
                string nombre = Convert.ToString(filas[0][c]);
                hoja.Columns.Add(string.IsNullOrWhiteSpace(nombre) ? "F" + (c + 1) : nombre, tipo);
            }
            foreach (var fila in filas.Skip(1))
                hoja.Rows.Add(fila.Select((v, c) => v == null ? DBNull.Value : hoja.Columns[c].DataType == typeof(string) ? Convert.ToString(v) : v).ToArray());
            return hoja;
        }
    }
}
