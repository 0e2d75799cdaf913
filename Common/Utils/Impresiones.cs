/*
 * Builds the DataSets named Impresion that the printed reports receive, each with a one-row header
 * table followed by a detail table. tabla adds columns without a type, and DataTable makes those
 * string columns. For that reason every value is formatted here first: amounts with N2, dates as
 * dd/MM/yyyy with or without HH:mm, and consecutivos padded to five digits. Tables passed in by
 * the caller are copied before being added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Entities;
using Common.Objetos;

namespace Common.Utils
{
    // Datos que reciben los reportes impresos (remisión, traspaso, venta diaria, cobros, créditos): una tabla de
    // encabezado y una de renglones por reporte.
    public static class Impresiones
    {
        /// <summary>
        /// Amounts obey montosCeros, which prints every amount as zero when true. The subtotal is
        /// total minus iva. The envio amount comes from envio.total when vieneDeEnvio is set and an
        /// envio is given, and from remision.envio otherwise.
        /// </summary>
        public static DataSet informacionRemision(Remision remision, string tipoRemision, string cliente, string direccion, string entrecalles,
            string referencias, bool vieneDeEnvio, string leyendaModoEnvio, bool montosCeros, Envio envio, ImpresionSucursal impresionSucursal,
            Domicilio domicilio, bool esViaje, string textoViaje, bool equipoDeSeguridad, int totalViajes, string peso, string canal)
        {
            var encabezado = tabla("Remision", "consecutivo", "fecha", "fechaEntrega", "tipoRemision", "cliente", "direccion", "entrecalles",
                "referencias", "telefono", "leyendaModoEnvio", "comentarios", "atiende", "sucursal", "subtotal", "iva", "total", "envio",
                "textoViaje", "totalViajes", "peso", "canal", "equipoDeSeguridad", "vieneDeEnvio");
            // For example, consecutivo 42 prints as 00042. A null domicilio or impresionSucursal
            // leaves telefono or sucursal empty, and the two bool flags print as SI or NO.
            encabezado.Rows.Add(remision.consecutivo.ToString("00000"), remision.fechaCreacion.ToString("dd/MM/yyyy HH:mm"),
                remision.fechaEntrega.ToString("dd/MM/yyyy HH:mm"), tipoRemision, cliente, direccion, entrecalles, referencias,
                domicilio?.telefono ?? "", leyendaModoEnvio, remision.comentarios, remision.atiende, impresionSucursal?.abreviatura?.ToString() ?? "",
                monto(montosCeros, remision.total - remision.iva), monto(montosCeros, remision.iva), monto(montosCeros, remision.total),
                monto(montosCeros, vieneDeEnvio && envio != null ? envio.total : remision.envio),
                esViaje ? textoViaje : "", totalViajes.ToString(), peso, canal, equipoDeSeguridad ? "SI" : "NO", vieneDeEnvio ? "SI" : "NO");

            var productos = tabla("Productos", "codigo", "descripcion", "cantidad", "precio", "importe");
            // envio.productosEnvio is used only when vieneDeEnvio is set and that list is present;
            // otherwise remision.productosRemision is used, and a null list prints no rows.
            IEnumerable<ProductoRemision> lista = vieneDeEnvio && envio?.productosEnvio != null ? envio.productosEnvio : remision.productosRemision;
            // With vieneDeEnvio set, cantidadEnviar is printed even when the list fell back to
            // productosRemision. A non-empty descripcionAlternativa replaces descripcion.
            foreach (ProductoRemision producto in lista ?? new List<ProductoRemision>())
                productos.Rows.Add(producto.codigoInterno, string.IsNullOrEmpty(producto.descripcionAlternativa) ? producto.descripcion : producto.descripcionAlternativa,
                    (vieneDeEnvio ? producto.cantidadEnviar : producto.cantidad).ToString(), monto(montosCeros, producto.precio), monto(montosCeros, producto.importe));
            return conjunto(encabezado, productos);
        }

        public static DataSet informacionTraspaso(Traspaso traspaso, Sucursal sucursal, Sucursal sucursalDestino, string direccion, bool esViaje,
            string textoViaje, string leyenda, string peso)
        {
            var encabezado = tabla("Traspaso", "consecutivo", "fecha", "sucursal", "sucursalDestino", "direccion", "textoViaje", "leyenda", "peso");
            // The printed date is the moment of printing (DateTime.Now), not a date taken from the
            // traspaso. Missing sucursales print as empty text.
            encabezado.Rows.Add(traspaso.consecutivo.ToString("00000"), DateTime.Now.ToString("dd/MM/yyyy HH:mm"), sucursal?.descripcion ?? "",
                sucursalDestino?.descripcion ?? "", direccion, esViaje ? textoViaje : "", leyenda, peso);
            var productos = tabla("Productos", "codigo", "descripcion", "cantidad", "precio", "importe");
            // Prices and amounts here always print with N2, since this report has no zeroing
            // option like informacionRemision.
            foreach (ProductoTraspaso producto in traspaso.productosTraspaso ?? new List<ProductoTraspaso>())
                productos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad.ToString(), producto.precio.ToString("N2"), producto.importe.ToString("N2"));
            return conjunto(encabezado, productos);
        }

        public static DataSet informacionVentaDiaria(DataTable ventaDiaria, ReporteDTO reporte = null)
        {
            var encabezado = tabla("Encabezado", "titulo", "fechaInicio", "fechaFin", "sucursal");
            // Without reporte, both dates are today's: reporte?.fechaInicio.ToString(...) yields
            // null when reporte is null, so ?? picks DateTime.Now.
            encabezado.Rows.Add("VENTA DIARIA", reporte?.fechaInicio.ToString("dd/MM/yyyy") ?? DateTime.Now.ToString("dd/MM/yyyy"),
                reporte?.fechaFin.ToString("dd/MM/yyyy") ?? DateTime.Now.ToString("dd/MM/yyyy"), reporte?.sucursal?.descripcion ?? "");
            // copia hands over a renamed copy, so the caller's table keeps its own name and stays
            // out of this DataSet.
            return conjunto(encabezado, copia(ventaDiaria, "VentaDiaria"));
        }

        public static DataSet informacionCobros(DataTable cobros, DateTime inicio, DateTime fin)
        {
            var encabezado = tabla("Encabezado", "titulo", "fechaInicio", "fechaFin");
            encabezado.Rows.Add("COBROS POR USUARIO", inicio.ToString("dd/MM/yyyy"), fin.ToString("dd/MM/yyyy"));
            return conjunto(encabezado, copia(cobros, "Cobros"));
        }

        // Los renglones marcados del estado de cuenta: una columna por cada columna visible de la tabla.
        public static DataSet impresionCreditos(string cliente, List<DataGridViewRow> filas)
        {
            var encabezado = tabla("Encabezado", "cliente", "fecha");
            encabezado.Rows.Add(cliente, DateTime.Now.ToString("dd/MM/yyyy"));
            var movimientos = new DataTable("Movimientos");
            if (filas.Count > 0)
            {
                // The columns come from the grid that owns the first row, visible ones only, and
                // each is named after the grid column's Name. With no rows, Movimientos has no
                // columns at all.
                var columnas = filas[0].DataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
                columnas.ForEach(c => movimientos.Columns.Add(c.Name));
                // Each value is the cell's FormattedValue text, as it shows on screen. Cells are
                // looked up by the column's Index, so hidden columns never appear.
                foreach (DataGridViewRow fila in filas)
                    movimientos.Rows.Add(columnas.Select(c => (object)(fila.Cells[c.Index].FormattedValue?.ToString() ?? "")).ToArray());
            }
            return conjunto(encabezado, movimientos);
        }

        private static string monto(bool montosCeros, double valor)
        {
            // montosCeros swaps the value for 0 before formatting, so a zeroed amount prints as
            // 0.00 in the current culture's N2 form.
            return (montosCeros ? 0 : valor).ToString("N2");
        }

        private static DataTable tabla(string nombre, params string[] columnas)
        {
            var tabla = new DataTable(nombre);
            foreach (string columna in columnas)
                tabla.Columns.Add(columna);
            return tabla;
        }

        private static DataTable copia(DataTable origen, string nombre)
        {
            // A null origen yields an empty table that still carries the expected name.
            DataTable tabla = origen?.Copy() ?? new DataTable();
            tabla.TableName = nombre;
            return tabla;
        }

        private static DataSet conjunto(params DataTable[] tablas)
        {
            var datos = new DataSet("Impresion");
            // AddRange throws if a table already belongs to another DataSet, which is why caller
            // tables pass through copia first.
            datos.Tables.AddRange(tablas);
            return datos;
        }
    }
}
