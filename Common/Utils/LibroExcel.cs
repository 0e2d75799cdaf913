/*
 * Writes an .xlsx without any spreadsheet library. agregarHoja turns each DataTable into a
 * sheetData XML fragment and keeps it in memory in call order. guardar then packs those fragments
 * into a ZIP together with the minimal Open XML parts: content types, package relationships, the
 * workbook and its relationships, and one worksheet part per sheet. Every sheet must be added
 * before guardar, which numbers them 1..n and uses that number for the part name, the sheetId and
 * the relationship id alike.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;

namespace Common.Utils
{
    // Libro de Excel (.xlsx) escrito directamente: una hoja por tabla, con renglones de título antes del encabezado.
    internal class LibroExcel
    {
        /// <summary>
        /// Key is the cleaned sheet name and Value is the finished sheetData XML; the list order
        /// becomes the tab order of the saved book.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> hojas = new List<KeyValuePair<string, string>>();

        // columnasNumericas: columnas que se escriben como número aunque la tabla las guarde como texto.
        public void agregarHoja(string nombre, DataTable tabla, string[] titulos = null, string[] columnasNumericas = null)
        {
            var xml = new StringBuilder("<sheetData>");
            // Rows carry no r attribute, so each one follows the previous one: title rows first,
            // then a header row of column names, then the data rows.
            foreach (string titulo in titulos ?? new string[0])
                xml.Append("<row>").Append(celda(titulo, false)).Append("</row>");
            xml.Append("<row>");
            foreach (DataColumn columna in tabla.Columns)
                xml.Append(celda(columna.ColumnName, false));
            xml.Append("</row>");
            foreach (DataRow fila in tabla.Rows)
            {
                xml.Append("<row>");
                // A cell is written as a number when its column type is numeric or its name is
                // listed in columnasNumericas, and only if the text also parses as a number.
                foreach (DataColumn columna in tabla.Columns)
                    xml.Append(celda(fila[columna], esNumerica(columna) || (columnasNumericas ?? new string[0]).Contains(columna.ColumnName)));
                xml.Append("</row>");
            }
            // Characters not allowed in sheet names are dropped and the result is cut to 31
            // characters; for example, 'Ventas: Norte/Sur' becomes 'Ventas NorteSur'.
            string limpio = new string(nombre.Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray());
            hojas.Add(new KeyValuePair<string, string>(limpio.Length > 31 ? limpio.Substring(0, 31) : limpio, xml.Append("</sheetData>").ToString()));
        }

        public void guardar(string ruta)
        {
            const string principal = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            const string relaciones = "http://schemas.openxmlformats.org/package/2006/relationships";
            const string tipoRelacion = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";
            // File.Create replaces any existing file at the path. The ZIP central directory is
            // written only when the archive is disposed at the end of this using block.
            using (var archivo = new ZipArchive(File.Create(ruta), ZipArchiveMode.Create))
            {
                var tipos = new StringBuilder("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>");
                // The r prefix is bound to the relationships namespace without its trailing slash,
                // while each relationship Type appends its kind to the slashed form.
                var libro = new StringBuilder("<workbook xmlns=\"" + principal + "\" xmlns:r=\"" + tipoRelacion.TrimEnd('/') + "\"><sheets>");
                var relacionesLibro = new StringBuilder("<Relationships xmlns=\"" + relaciones + "\">");
                for (int i = 1; i <= hojas.Count; i++)
                {
                    tipos.Append("<Override PartName=\"/xl/worksheets/sheet" + i + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    // Sheet names go into an XML attribute, so they are escaped here.
                    libro.Append("<sheet name=\"" + SecurityElement.Escape(hojas[i - 1].Key) + "\" sheetId=\"" + i + "\" r:id=\"rId" + i + "\"/>");
                    relacionesLibro.Append("<Relationship Id=\"rId" + i + "\" Type=\"" + tipoRelacion + "worksheet\" Target=\"worksheets/sheet" + i + ".xml\"/>");
                    escribir(archivo, "xl/worksheets/sheet" + i + ".xml", "<worksheet xmlns=\"" + principal + "\">" + hojas[i - 1].Value + "</worksheet>");
                }
                escribir(archivo, "[Content_Types].xml", tipos.Append("</Types>").ToString());
                escribir(archivo, "_rels/.rels", "<Relationships xmlns=\"" + relaciones + "\"><Relationship Id=\"rId1\" Type=\"" + tipoRelacion + "officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                escribir(archivo, "xl/workbook.xml", libro.Append("</sheets></workbook>").ToString());
                escribir(archivo, "xl/_rels/workbook.xml.rels", relacionesLibro.Append("</Relationships>").ToString());
            }
        }

        private static bool esNumerica(DataColumn columna)
        {
            Type tipo = columna.DataType;
            // Only these six types count as numeric; byte, unsigned and all other columns are
            // written as text unless named in columnasNumericas.
            return tipo == typeof(int) || tipo == typeof(long) || tipo == typeof(short) || tipo == typeof(decimal) || tipo == typeof(double) || tipo == typeof(float);
        }

        private static string celda(object valor, bool numerica)
        {
            // In a culture with comma thousands separators, 1234.5 becomes '1,234.5', parses back
            // and is written as 1234.5 in invariant form. Empty, null or unparsable values fall
            // through to a text cell.
            string texto = valor == null || valor == DBNull.Value ? "" : Convert.ToString(valor, CultureInfo.CurrentCulture);
            if (numerica && double.TryParse(texto, NumberStyles.Any, CultureInfo.CurrentCulture, out double numero))
                return "<c><v>" + numero.ToString(CultureInfo.InvariantCulture) + "</v></c>";
            // Escaping &, < and > keeps the sheet XML well-formed whatever the cell text holds.
            return "<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape(texto) + "</t></is></c>";
        }

        private static void escribir(ZipArchive archivo, string nombre, string contenido)
        {
            // The entry stream is disposed before the next CreateEntry, because a ZipArchive in
            // Create mode allows only one open entry at a time. UTF8Encoding(false) writes no
            // byte-order mark ahead of the declaration.
            using (var escritor = new StreamWriter(archivo.CreateEntry(nombre).Open(), new UTF8Encoding(false)))
                escritor.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + contenido);
        }
    }
}
