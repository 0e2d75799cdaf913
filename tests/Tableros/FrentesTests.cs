/*
 * Checks that frmEnviosEnviadosRecibidos filters the current branch's shipments by the cboTipo
 * selection. One remision and three CobroIndividual envios are inserted. Consecutive 1 goes from
 * the branch, 2 comes into it, and 3 runs between two other ids. The grid is read after each
 * change of selection.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Dapper;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Tableros
{
    /// <summary>The fronts tab shows the branch's shipments for charging, all, the ones it sent or the ones it received.</summary>
    public class FrentesTests
    {
        [Fact]
        public void LaPestanaDeFrentesSeparaLosEnviosEnviadosDeLosRecibidos()
        {
            // A random branch is used, and idSucursal + 1 serves as the other branch in the
            // inserts.
            long idSucursal = new Random().Next(1_000_000, int.MaxValue);
            // The CTE inserts the remision once, and the cross join with the values list gives one
            // envio per row of (consecutivo, origin, destination), all with estatus 0.
            using (var db = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
                db.Execute(@"with r as (insert into remision (consecutivo, idSucursal, total) values (9, @idSucursal, 10) returning idRemision)
                    insert into envio (consecutivo, idRemision, idSucursalOrigen, idSucursalDestino, tipo, estatus)
                    select c, idRemision, o, d, @cobro, 0 from r, (values (1, @idSucursal, @otra), (2, @otra, @idSucursal), (3, @otra, @otra)) v(c, o, d)",
                    new { idSucursal, otra = idSucursal + 1, cobro = (int)TipoEnvio.CobroIndividual });
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            using (var forma = new frmEnviosEnviadosRecibidos())
            {
                forma.Show();
                var grid = (DataGridView)forma.Controls["dgvEnvios"];
                var tipo = (ComboBox)forma.Controls.Find("cboTipo", true)[0];
                // The consecutives are sorted, so the checks do not depend on the grid's row
                // order.
                int[] consecutivos() => grid.Rows.Cast<DataGridViewRow>().Select(f => Convert.ToInt32(f.Cells["consecutivo"].Value)).OrderBy(c => c).ToArray();

                // With the initial selection, both shipments that touch the branch appear, and 3
                // never does.
                Assert.Equal(new[] { 1, 2 }, consecutivos());
                // Setting SelectedItem runs the combo's change handling, which reloads the grid
                // before the next read.
                tipo.SelectedItem = "ENVIADOS";
                Assert.Equal(new[] { 1 }, consecutivos());
                tipo.SelectedItem = "RECIBIDOS";
                Assert.Equal(new[] { 2 }, consecutivos());
            }
        }
    }
}
