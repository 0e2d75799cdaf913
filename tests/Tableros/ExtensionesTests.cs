/*
 * Drives frmExtensiones against the database to check that its grid lists only the current
 * branch's active employees that have a phone, and that ejecutarActualizacion reloads it.
 * Employees are inserted straight into the tables for a random branch. Each excluded case gets its
 * own row: an employee without a phone, one with status BAJA, and one in the next branch id.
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
    /// <summary>The extensions tab lists the branch's active employees that have a phone, and reads them again when refreshed.</summary>
    public class ExtensionesTests
    {
        /// <summary>
        /// A single statement inserts a persona and an empleado tied to it through the CTE. The
        /// name also fills codigo, and the status is stored as its int value.
        /// </summary>
        private static void empleado(long idSucursal, string nombre, string telefono, EstatusEmpleado estatus)
        {
            using (var db = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
                db.Execute(@"with p as (insert into persona (nombre) values (@nombre) returning idPersona)
                    insert into empleado (codigo, idPersona, idSucursal, estatus, telefono) select @nombre, idPersona, @idSucursal, @estatus, @telefono from p",
                    new { nombre, idSucursal, telefono, estatus = (int)estatus });
        }

        [Fact]
        public void LaPestanaMuestraLasExtensionesDeLosEmpleadosActivosDeLaSucursal()
        {
            long idSucursal = new Random().Next(1_000_000, int.MaxValue);
            empleado(idSucursal, "BETO", "102", EstatusEmpleado.ACTIVO);
            // The three rows from here on must not appear: null phone, status BAJA, and another
            // branch.
            empleado(idSucursal, "CARLA", null, EstatusEmpleado.ACTIVO);
            empleado(idSucursal, "DORA", "103", EstatusEmpleado.BAJA);
            empleado(idSucursal + 1, "ELSA", "104", EstatusEmpleado.ACTIVO);
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            using (var forma = new frmExtensiones())
            {
                forma.Show();
                var grid = (DataGridView)forma.Controls["dgvExtensiones"];
                // Each row is read as employee and extension joined by a space, and only the
                // single qualifying employee may show.
                Assert.Equal(new[] { "BETO 102" }, grid.Rows.Cast<DataGridViewRow>().Select(f => f.Cells["empleado"].Value + " " + f.Cells["extension"].Value));

                // This row is inserted after the grid was filled, so it can appear only after the
                // refresh.
                empleado(idSucursal, "ALMA", "101", EstatusEmpleado.ACTIVO);
                forma.ejecutarActualizacion();

                // After the refresh the new employee, with extension 101, comes before the earlier
                // one with 102.
                Assert.Equal(new[] { "ALMA", "BETO" }, grid.Rows.Cast<DataGridViewRow>().Select(f => f.Cells["empleado"].Value.ToString()));
            }
        }
    }
}
