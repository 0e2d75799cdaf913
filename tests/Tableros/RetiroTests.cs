/*
 * Exercises RetiroModelo on the database. A daily cash record of 1000 is saved for a user in a
 * random branch, and then two withdrawals of 300 and 200 are taken against it. The test checks
 * their consecutives, the cash left, the listed withdrawals, and that another identifier lists
 * none.
 */
using System;
using System.Linq;
using Common.Entities;
using Domain.Models;
using Xunit;

namespace Tests.Tableros
{
    /// <summary>Cash withdrawals: each takes its amount off the user's cash of the day under the branch's next number.</summary>
    public class RetiroTests
    {
        [Fact]
        public void CadaRetiroDescuentaElEfectivoDelUsuarioYTomaElSiguienteConsecutivoDeLaSucursal()
        {
            var modelo = new RetiroModelo();
            var sucursal = new Sucursal { idSucursal = new Random().Next(1_000_000, int.MaxValue) };
            var efectivo = new RetiroDiario
            {
                identificador = 261214, sucursal = sucursal, usuarioReportar = "CAJERO", montoAumentar = 1000, descripcion = "Cobros",
                usuarioCreacion = "CAJERO", fechaCreacion = DateTime.Now, usuarioModificacion = "CAJERO", fechaModificacion = DateTime.Now
            };
            // The daily record is saved first, so the withdrawals have cash to take from.
            modelo.guardarRetiroDiario(efectivo);

            Retiro primero = modelo.guardarRetiro(new Retiro { montoRetirado = 300, usuarioAutoriza = "GERENTE", usuarioCreacion = "CAJERO" }, efectivo);
            Retiro segundo = modelo.guardarRetiro(new Retiro { montoRetirado = 200, usuarioAutoriza = "GERENTE", usuarioCreacion = "CAJERO" }, efectivo);

            // Numbering is per branch, and the new random branch starts at 1.
            Assert.Equal(new[] { 1, 2 }, new[] { primero.consecutivo, segundo.consecutivo });
            // The daily record keeps one row for this identifier and branch, with 1000 - 300 - 200
            // = 500 left.
            Assert.Equal(500, modelo.retirosDiarios(261214, sucursal.idSucursal).Single().montoActual);
            Assert.Equal(new[] { 300.0, 200.0 }, modelo.retiros(261214, sucursal.idSucursal).Select(r => r.montoRetirado));
            // The withdrawals are also filtered by identifier, so 261215 lists nothing for the
            // same branch.
            Assert.Empty(modelo.retiros(261215, sucursal.idSucursal));
        }
    }
}
