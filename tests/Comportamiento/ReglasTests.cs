/*
 * Pins down Common.Utils helpers the screens rely on: row and total arithmetic on a DataGridView,
 * key-press filters, enum parsing and inList, the main menu's tag map, the payroll week, amounts
 * in words and printer status. Most tests build WinForms controls in memory, pass them to the
 * helpers and read the text back, so expected values are formatted with N2 under the current
 * culture rather than written literally.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common.Utils;
using Common.ValueObjects;
using Xunit;

namespace Tests.Comportamiento
{
    public class ReglasTests
    {
        // Renglón como en la remisión: cantidad (2), precio (4), IVA (5), importe (6) y peso por pieza / peso total.
        private static DataGridView tablaProductos()
        {
            var dgv = new DataGridView { AllowUserToAddRows = false };
            foreach (string columna in new[] { "colId", "colCodigo", "colCantidad", "colDescripcion", "colPrecio", "colIva", "colImporte", "colPeso", "colPesoTotal" })
                dgv.Columns.Add(columna, columna);
            return dgv;
        }

        [Fact]
        public void ElImporteYLosTotalesSeCalculanConElIvaIncluidoEnElPrecio()
        {
            DataGridView dgv = tablaProductos();
            // First row traced: 2 × 58.00 gives an importe of 116.00, and because the price
            // already includes IVA the tax share is 116 − 116 / 1.16 = 16.00; the total weight is
            // 2 × 1.5 = 3.
            dgv.Rows.Add(1, "A", "2", "X", "58.00", "0", "0", "1.5", "0");
            dgv.Rows.Add(2, "B", "1", "Y", "116.00", "0", "0", "2", "0");
            foreach (DataGridViewRow fila in dgv.Rows)
                Utils.cambiarImporte(fila, 2, 4, 5, 6, true, "colPeso", "colPesoTotal");
            Assert.Equal(116.0.ToString("N2"), dgv.Rows[0].Cells[6].Value);
            Assert.Equal(16.0.ToString("N2"), dgv.Rows[0].Cells[5].Value);
            Assert.Equal(3.0.ToString("N2"), dgv.Rows[0].Cells["colPesoTotal"].Value);

            TextBox iva = new TextBox(), subtotal = new TextBox(), total = new TextBox();
            var peso = new Label();
            // Over both rows: 116 + 116 = 232 total, 232 / 1.16 = 200 subtotal, 32 IVA, and
            // weights 3 + 2 = 5.
            Utils.calcularTotales(dgv, 6, iva, subtotal, total, null, -1, peso);
            Assert.Equal(232.0.ToString("N2"), total.Text);
            Assert.Equal(200.0.ToString("N2"), subtotal.Text);
            Assert.Equal(32.0.ToString("N2"), iva.Text);
            Assert.Equal(5.0.ToString("N2"), peso.Text);

            // En un viaje solo cuentan los renglones con cantidad en la columna del viaje.
            dgv.Rows[1].Cells[2].Value = "0";
            // With the second row's quantity at zero, only the first row's 116 counts, the
            // quantity being read from column 2.
            Utils.calcularTotalesDivision(dgv, 6, null, null, total, null, -1, 2);
            Assert.Equal(116.0.ToString("N2"), total.Text);
        }

        [Fact]
        public void LosFiltrosDeTeclasDejanPasarSoloNumerosYUnPunto()
        {
            var caja = new TextBox { Text = "12" };
            // A filter rejects a keystroke by marking the event handled, so this reports rejection
            // for one key against the same TextBox.
            Func<char, KeyPressEventHandler, bool> rechaza = (tecla, filtro) =>
            {
                var evento = new KeyPressEventArgs(tecla);
                filtro(caja, evento);
                return evento.Handled;
            };
            Assert.False(rechaza('7', Utils.soloNumeros));
            Assert.False(rechaza('\b', Utils.soloNumeros));
            Assert.True(rechaza('a', Utils.soloNumeros));
            // soloNumeros rejects the point; soloNumerosDecimal accepts one point, rejects a
            // second once the text already holds one, and rejects the minus sign.
            Assert.True(rechaza('.', Utils.soloNumeros));
            Assert.False(rechaza('.', Utils.soloNumerosDecimal));
            caja.Text = "12.5";
            Assert.True(rechaza('.', Utils.soloNumerosDecimal));
            Assert.True(rechaza('-', Utils.soloNumerosDecimal));
        }

        [Fact]
        public void ElTextoDeUnaCeldaVuelveASuEnumSinImportarMayusculas()
        {
            Assert.Equal(EstatusVentas.PAGADO, Utils.ParseEnum<EstatusVentas>("pagado"));
            Assert.Equal(TipoElemento.FACTURA, Utils.ParseEnum<TipoElemento>(TipoElemento.FACTURA.ToString()));
            // ParseEnum ignores case but throws ArgumentException for an unknown name; inList
            // tests membership of its first argument in the params list that follows.
            Assert.Throws<ArgumentException>(() => Utils.ParseEnum<EstatusVentas>("NO_EXISTE"));
            Assert.True("002".inList("001", "002", "003"));
            Assert.False(Utils.inList<long>(100030, 100010, 100020, 100040));
        }

        [Fact]
        public void CadaBotonDelMenuPrincipalTieneSuTextoPorTag()
        {
            var menu = Menus.getListaMenu();
            var tags = Directory.GetFiles(Fuentes.carpetaSrc(), "frmPrincipal*.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"\.Tag = ""([^""]+)"";").Cast<Match>().Select(m => m.Groups[1].Value))
                .Distinct().ToList();
            Assert.NotEmpty(tags);
            // Every distinct Tag literal in the main form's source files, plus the always-active
            // entries, must be a key of getListaMenu, so a button whose tag has no menu entry
            // fails here.
            Assert.All(tags.Concat(Menus.getListaMenuSiempreActivos()), t => Assert.True(menu.ContainsKey(t), t));
        }

        [Fact]
        public void LaSemanaDeNominaVaDeDomingoASabado()
        {
            var miercoles = new DateTime(2026, 12, 16);
            // For a Wednesday, periodo.fecha plus atras lands on the preceding Sunday and plus
            // adelante on the following Saturday, which diaDeLaSemanaNumero numbers as 5.
            var periodo = Utils.periodoNominaCalcular(miercoles);
            Assert.Equal(new DateTime(2026, 12, 13), periodo.fecha.AddDays(periodo.atras));
            Assert.Equal(new DateTime(2026, 12, 19), periodo.fecha.AddDays(periodo.adelante));
            Assert.Equal(5, Utils.diaDeLaSemanaNumero(new DateTime(2026, 12, 19)));
            Assert.True(Utils.isBetweenDateEqual(new DateTime(2026, 12, 19, 18, 0, 0), miercoles, new DateTime(2026, 12, 19)));
            Assert.False(Utils.isBetweenDate(miercoles, miercoles, new DateTime(2026, 12, 19)));
        }

        [Fact]
        public void ElImporteConLetraSigueLaFormaDeLosVales()
        {
            Assert.Equal("CIEN PESOS 00/100 M.N.", Utils.NumeroALetras(100m));
            Assert.Equal("UN PESO 50/100 M.N.", Utils.NumeroALetras(1.5m));
            Assert.Equal("MIL DOSCIENTOS VEINTIUN PESOS 05/100 M.N.", Utils.NumeroALetras(1221.05m));
            Assert.Equal("DOS MILLONES TRESCIENTOS CUARENTA Y CINCO MIL CIENTO UN PESOS 00/100 M.N.", Utils.NumeroALetras(2345101m));
        }

        [Fact]
        public void LaImpresoraListaSeReconoceAunqueElEscritorioEsteEnEspanol()
        {
            string idioma = Environment.GetEnvironmentVariable("LANG");
            // LANG is switched to a Spanish locale and restored in finally; under it the printer
            // named PDF must still read as ready and an unknown name as not ready.
            Environment.SetEnvironmentVariable("LANG", "es_MX.UTF-8");
            try
            {
                Assert.True(Utils.validarEstatusImpresora("PDF"));
                Assert.False(Utils.validarEstatusImpresora("NO_EXISTE"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LANG", idioma);
            }
        }
    }
}
