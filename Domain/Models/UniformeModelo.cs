/*
 * Keeps the uniform catalogue and its stock. Reads share selectUniforme, which adds the code of
 * the linked product, and writes share the parameters built by valores. traspasar moves stock from
 * the uniform's product at a branch into the uniform in one transaction. guardaMigradoDescargado
 * writes a uniform under its own id, inserting it or overwriting it.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class UniformeModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// The left join keeps uniforms without a product; their codigoProducto comes back null.
        /// </summary>
        private const string selectUniforme = "select u.*, p.codigoInterno as codigoProducto from uniforme u left join producto p on p.idProducto = u.idProducto";

        /// <summary>Every uniform with its product's code, by code.</summary>
        public List<Uniforme> catalogo()
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Uniforme>(selectUniforme + " order by u.codigo").ToList();
        }

        /// <summary>
        /// Moves the quantity from the stock of the uniform's product at the branch to the uniform's own stock. False, with
        /// nothing moved, when the quantity is not positive, the uniform has no product or the product's stock is short.
        /// </summary>
        public bool traspasar(long idUniforme, double cantidad, long idSucursal)
        {
            // Zero or negative quantities are refused before any connection is opened.
            if (cantidad <= 0)
            {
                return false;
            }
            using (var conexion = Conexion.abrir())
            {
                // BeginTransaction needs an open connection.
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // The join through uniforme finds the product, and the existencia check keeps
                    // branch stock from going below zero: with 10 in stock, 4 leaves 6, while 12
                    // changes nothing. No row is updated when the uniform is unknown, has no
                    // product or lacks a stock row at the branch.
                    int productos = conexion.Execute(@"update productoSucursal ps set existencia = ps.existencia - @cantidad from uniforme u
                        where u.idUniforme = @idUniforme and ps.idProducto = u.idProducto and ps.idSucursal = @idSucursal and ps.existencia >= @cantidad",
                        new { idUniforme, cantidad, idSucursal }, transaccion);
                    // Returning without Commit disposes the transaction, which rolls it back.
                    if (productos == 0)
                    {
                        return false;
                    }
                    // The uniform gains exactly what the product lost, 4 in the example. A failure
                    // here also undoes the product decrement.
                    conexion.Execute("update uniforme set existencia = existencia + @cantidad, fechaModificacion = now() where idUniforme = @idUniforme",
                        new { idUniforme, cantidad }, transaccion);
                    transaccion.Commit();
                    return true;
                }
            }
        }

        public Uniforme uniformePorId(long idUniforme)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Uniforme>(selectUniforme + " where u.idUniforme = @idUniforme", new { idUniforme }).FirstOrDefault();
        }

        public Uniforme uniformePorCodigo(string codigo)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Uniforme>(selectUniforme + " where u.codigo = @codigo", new { codigo }).FirstOrDefault();
        }

        /// <summary>
        /// One parameter set serves every write; estatus is sent as its integer, and each statement
        /// uses only the fields it names.
        /// </summary>
        private static object valores(Uniforme uniforme)
        {
            return new
            {
                uniforme.idUniforme, uniforme.codigo, uniforme.descripcion, uniforme.costo,
                uniforme.idProducto, uniforme.existencia, estatus = (int)uniforme.estatus, uniforme.usuarioCreacion,
                uniforme.fechaCreacion, uniforme.usuarioModificacion, uniforme.fechaModificacion
            };
        }

        /// <summary>Stores a new uniform or the changes to one; returns its id.</summary>
        public long guardar(Uniforme uniforme)
        {
            using (var conexion = Conexion.abrir())
            {
                // An existing uniform keeps its codigo and creation data; everything else, stock
                // included, is overwritten from the object.
                if (uniforme.idUniforme > 0)
                {
                    conexion.Execute(@"update uniforme set descripcion = @descripcion, costo = @costo, idProducto = @idProducto, existencia = @existencia,
                        estatus = @estatus, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion where idUniforme = @idUniforme", valores(uniforme));
                    return uniforme.idUniforme;
                }
                // The generated id is also written back to the object for the caller.
                long id = conexion.ExecuteScalar<long>(@"insert into uniforme (codigo, descripcion, costo, idProducto, existencia, estatus, usuarioCreacion,
                    fechaCreacion, usuarioModificacion, fechaModificacion) values (@codigo, @descripcion, @costo, @idProducto, @existencia, @estatus,
                    @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idUniforme", valores(uniforme));
                uniforme.idUniforme = id;
                return id;
            }
        }

        /// <summary>Writes the uniform, as read from the other connection, under its own id.</summary>
        public void guardaMigradoDescargado(Uniforme uniforme, TipoMovimiento tipoMovimiento)
        {
            // The object's id is inserted as given. When that id already exists, every field
            // except the creation data is replaced.
            using (var conexion = Conexion.abrir())
                conexion.Execute(@"insert into uniforme (idUniforme, codigo, descripcion, costo, idProducto, existencia, estatus, usuarioCreacion, fechaCreacion,
                    usuarioModificacion, fechaModificacion) values (@idUniforme, @codigo, @descripcion, @costo, @idProducto, @existencia, @estatus,
                    @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                    on conflict (idUniforme) do update set codigo = excluded.codigo, descripcion = excluded.descripcion, costo = excluded.costo,
                    idProducto = excluded.idProducto, existencia = excluded.existencia, estatus = excluded.estatus,
                    usuarioModificacion = excluded.usuarioModificacion, fechaModificacion = excluded.fechaModificacion", valores(uniforme));
        }
    }
}
