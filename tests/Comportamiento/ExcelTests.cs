/*
 * Exports a one-row DataTable through Utils.exportarTablaExcel, then opens the resulting .xlsx as
 * a zip archive to check the workbook XML and the first sheet's XML directly. The export writes to
 * the user's Documents folder under the given name, so the test rebuilds that path and deletes the
 * file in finally even when an assertion fails.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using Common.Utils;
using Xunit;

namespace Tests.Comportamiento
{
    public class ExcelTests
    {
        [Fact]
        public void LaTablaExportadaQuedaEnUnLibroConSuHojaEncabezadosYNumeros()
        {
            var tabla = new DataTable();
            tabla.Columns.Add("producto");
            tabla.Columns.Add("existencia");
            tabla.Rows.Add("ARENA <FINA>", "12.5");
            // A Guid in the name keeps this run from overwriting or reading a workbook left by
            // another run.
            string nombre = "prueba_" + Guid.NewGuid().ToString("N");
            Utils.exportarTablaExcel(tabla, nombre, "Inventario", new[] { "existencia" });

            string ruta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), nombre + ".xlsx");
            try
            {
                using (ZipArchive libro = ZipFile.OpenRead(ruta))
                {
                    string hojas = new StreamReader(libro.GetEntry("xl/workbook.xml").Open()).ReadToEnd();
                    string hoja = new StreamReader(libro.GetEntry("xl/worksheets/sheet1.xml").Open()).ReadToEnd();
                    Assert.Contains("name=\"Inventario\"", hojas);
                    Assert.Contains("<t>producto</t>", hoja);
                    Assert.Contains("<t>ARENA &lt;FINA&gt;</t>", hoja);
                    // The column passed as numeric is expected as a bare value cell, while the
                    // text cells appear inside t elements with their angle brackets escaped.
                    Assert.Contains("<c><v>12.5</v></c>", hoja);
                }
            }
            finally
            {
                File.Delete(ruta);
            }
        }
    }
}
