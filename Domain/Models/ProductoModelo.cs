/*
 * Reads and writes products for the catalogue, the sale screen, damaged stock and replication.
 * Stock reads join productosucursal for one branch, usually the session branch from
 * sucursalSesion, and coalesce its columns so a product with no row there still appears with zero
 * stock. Most writes go straight to the product row. guardarMaterialDaniado numbers a batch per
 * branch under a table lock, and guardarImagen also copies a file into the images folder. Every
 * method opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.FacturacionCommon;
using Common.ValueObjects;
using Common.Views;
using Dapper;

namespace Domain.Models
{
    public class ProductoModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// This is 0 when the session cache has no branch. It is read on every call, so a change of
        /// branch applies from the next query.
        /// </summary>
        private static long sucursalSesion => UsuarioLoginCache.sucursalActual?.idSucursal ?? 0;

        /// <summary>
        /// Products with the session branch's stock, promotion and package marks, for the catalogue
        /// grid; with soloActivos the inactive ones are left out.
        /// </summary>
        public IEnumerable<CatalogoProducto> catalogo(bool soloActivos)
        {
            using (var conexion = Conexion.abrir())
            {
                // idproducto is cast to text because CatalogoProducto holds its id as a string.
                // The branch condition sits in the join, not the where clause, so every product is
                // listed, with existencia 0 and zona '' where the branch has no row. With
                // soloActivos false the filter always passes; with true, only estatus 0 passes. A
                // null comentarios makes the comparison null, so tieneComentarios is '', the same
                // as for empty text.
                return conexion.Query<CatalogoProducto>(
                    @"select p.idproducto::text as idproducto, p.codigointerno, p.descripcion, p.descripcion2, p.preciocompra, p.precioventa,
                      coalesce(s.existencia, 0) as existencia, coalesce(s.ubicacion, '') as zona,
                      case when exists (select 1 from promocion pr where pr.idProductoBase = p.idproducto and pr.activa) then 'SI' else '' end as ""tienePromo"",
                      exists (select 1 from paquete pq where pq.codigo = p.codigointerno) as ""esPaquete"", to_char(p.fechamodificacion, 'DD/MM/YYYY') as fechamodificacion, p.peso,
                      case when p.comentarios <> '' then 'SI' else '' end as ""tieneComentarios""
                      from producto p left join productosucursal s on s.idproducto = p.idproducto and s.idsucursal = @idSucursal
                      where (not @soloActivos or p.estatus = 0) order by p.codigointerno",
                    new { soloActivos, idSucursal = sucursalSesion }).ToList();
            }
        }

        /// <summary>
        /// The product with the given branch's stock values (estatus: active there), its reference product and its unit, or null.
        /// </summary>
        public Producto productoPorId(long idProducto, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // When the branch has a row, its estatus overrides the product's; otherwise the
                // product's own estatus is used.
                Producto producto = conexion.QueryFirstOrDefault<Producto>(
                    @"select p.idproducto, p.codigointerno, p.descripcion, p.descripcion2, p.cantidadventa, p.preciocompra, p.precioventa,
                      p.peso, coalesce(s.existencia, 0) as existencia, coalesce(s.reorden, 0) as reorden,
                      coalesce(s.estatus, p.estatus) as estatus, coalesce(s.promedioventadiario, 0) as promedioventadiario
                      from producto p left join productosucursal s on s.idproducto = p.idproducto and s.idsucursal = @idSucursal
                      where p.idproducto = @idProducto", new { idProducto, idSucursal });
                if (producto != null)
                {
                    // coalesce makes a product with no reference refer to itself and gives unit 0
                    // when none is set. QueryFirst needs a row, and the lookup above has just
                    // found one.
                    var (referencia, idUnidad) = conexion.QueryFirst<(long, int)>(
                        "select coalesce(idproductoreferencia, idproducto), coalesce(idunidad, 0) from producto where idproducto = @idProducto", new { idProducto });
                    producto.productoReferencia = new CatalogoProducto { idProducto = referencia.ToString() };
                    producto.unidad = new CfdiUnidad { idUnidad = idUnidad };
                }
                return producto;
            }
        }

        /// <summary>
        /// The product with that internal code as a sale line (quantity 1) with the session branch's stock
        /// and its number of active promotions, or null. A text "cantidad x código" that is no code itself
        /// (the product search and packages hand products on as "3xQB01") gives that code with that quantity.
        /// </summary>
        public ProductoVenta productoVenta(string codigoInterno)
        {
            // The whole text is tried first as a code with quantity 1, so a code that itself
            // contains an x still resolves.
            ProductoVenta producto = productoVenta(codigoInterno, 1);
            // A split count of 2 cuts at the first x or X only: "3xQB01" gives "3" and "QB01", and
            // then quantity 3. A null text becomes "", which yields a single part, so nothing is
            // retried.
            string[] partes = (codigoInterno ?? "").Split(new[] { 'x', 'X' }, 2);
            // Only a positive number before the x triggers the retry; "0xQB01" and "AxQB01" stay
            // null.
            if (producto == null && partes.Length == 2 && double.TryParse(partes[0].Trim(), out double cantidad) && cantidad > 0)
            {
                producto = productoVenta(partes[1], cantidad);
            }
            return producto;
        }

        private ProductoVenta productoVenta(string codigoInterno, double cantidad)
        {
            using (var conexion = Conexion.abrir())
            {
                // Codes match regardless of case and surrounding blanks, and only products with
                // estatus 0 are found. cantidad is echoed back as a column so the sale line
                // carries the requested quantity. idincidenciacliente and consecutivopromocion
                // start at 0.
                return conexion.QueryFirstOrDefault<ProductoVenta>(
                    @"select p.idproducto, p.codigointerno, p.descripcion, @cantidad as cantidad, p.precioventa, p.iva,
                      coalesce(p.idproductoreferencia, p.idproducto) as productoreferencia, p.cantidadventa, p.preciocompra, p.peso,
                      coalesce(s.existencia, 0) as existencia, 0::bigint as idincidenciacliente, 0 as consecutivopromocion,
                      (select count(*) from promocion pr where pr.idProductoBase = p.idproducto and pr.activa)::int as cuantaspromociones
                      from producto p left join productosucursal s on s.idproducto = p.idproducto and s.idsucursal = @idSucursal
                      where upper(p.codigointerno) = upper(@codigoInterno) and p.estatus = 0",
                    new { codigoInterno = codigoInterno?.Trim(), cantidad, idSucursal = sucursalSesion });
            }
        }

        /// <summary>
        /// Registers the damaged quantity (cantidad) of each product at the session branch under one new consecutivo of
        /// the branch, with the comments; returns the consecutivo.
        /// </summary>
        public int guardarMaterialDaniado(List<ProductoVenta> productos, string comentarios, string usuario)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // The exclusive lock is held until Commit, so two saves for the same branch
                    // cannot both read the same max and reuse a consecutivo. A branch's first
                    // batch gets 1.
                    conexion.Execute("lock table materialDaniado in exclusive mode", null, transaccion);
                    int consecutivo = conexion.ExecuteScalar<int>("select coalesce(max(consecutivo), 0) + 1 from materialDaniado where idSucursal = @idSucursal",
                        new { idSucursal = sucursalSesion }, transaccion);
                    // With an empty list nothing is inserted, but the number is still returned,
                    // and the next call computes the same consecutivo again.
                    foreach (ProductoVenta producto in productos)
                        conexion.Execute(@"insert into materialDaniado (consecutivo, idSucursal, idProducto, codigoInterno, descripcion, cantidad, comentarios, usuarioCreacion)
                            values (@consecutivo, @idSucursal, @idProducto, @codigoInterno, @descripcion, @cantidad, @comentarios, @usuario)",
                            new { consecutivo, idSucursal = sucursalSesion, producto.idProducto, producto.codigoInterno, producto.descripcion, producto.cantidad,
                                comentarios, usuario }, transaccion);
                    transaccion.Commit();
                    return consecutivo;
                }
            }
        }

        /// <summary>
        /// Quantities of the product on remisiones that are not cancelled and have a trip that the flow has not finished
        /// (delivered, taken by the customer, validated or cancelled).
        /// </summary>
        public List<EntregaPendiente> entregasPendientes(long idProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                // A remision qualifies once any of its flujoRemision rows of type REMISION has an
                // estatus outside ReporteModelo.FLUJO_TERMINADO. Remisiones with consecutivo 0 or
                // a cancellation date are excluded. Each matching productoremision row gives its
                // own entry.
                return conexion.Query<EntregaPendiente>(
                    @"select r.idremision, r.consecutivo, r.idsucursal, pr.cantidad::int as cantidad
                      from productoremision pr join remision r on r.idremision = pr.idremision
                      where pr.idproducto = @idProducto and r.fechacancelacion is null and r.consecutivo > 0 and exists (select 1 from flujoRemision f
                          where f.tipoElemento = @tipoRemision and f.idRemision = r.idRemision and f.estatus <> all(@terminados))",
                    new { idProducto, tipoRemision = (int)TipoElemento.REMISION, terminados = ReporteModelo.FLUJO_TERMINADO }).ToList();
            }
        }

        /// <summary>
        /// Inserts a new product (id 0) or updates it; returns its id, or 0 when another product already has its internal code.
        /// </summary>
        public long guardar(Producto producto)
        {
            using (var conexion = Conexion.abrir())
            {
                // codigoInterno must not be null, because it is trimmed here. A null descripcion2
                // is stored as empty text, and usuario is null when there is no
                // movimientoSucursal.
                var valores = new
                {
                    producto.idProducto, codigoInterno = producto.codigoInterno.Trim(), producto.descripcion, descripcion2 = producto.descripcion2 ?? "",
                    producto.cantidadVenta, producto.precioCompra, producto.precioVenta, peso = (double)producto.peso,
                    estatus = (int)producto.estatus, usuario = producto.movimientoSucursal?.usuarioModificacion
                };
                // The duplicate check compares the trimmed code exactly and skips the product's
                // own id. A new product has id 0, so any existing row with the same code blocks
                // it.
                if (conexion.ExecuteScalar<bool>("select exists (select 1 from producto where codigointerno = @codigoInterno and idproducto <> @idProducto)", valores))
                {
                    return 0;
                }
                // Only the update stamps fechamodificacion with now(); the insert below does not
                // set it.
                if (producto.idProducto > 0)
                {
                    conexion.Execute(
                        @"update producto set codigointerno = @codigoInterno, descripcion = @descripcion, descripcion2 = @descripcion2, cantidadventa = @cantidadVenta,
                          preciocompra = @precioCompra, precioventa = @precioVenta, peso = @peso, estatus = @estatus, fechamodificacion = now(),
                          usuariomodificacion = @usuario where idproducto = @idProducto", valores);
                    return producto.idProducto;
                }
                return conexion.ExecuteScalar<long>(
                    @"insert into producto (codigointerno, descripcion, descripcion2, cantidadventa, preciocompra, precioventa, peso, estatus, usuariomodificacion)
                      values (@codigoInterno, @descripcion, @descripcion2, @cantidadVenta, @precioCompra, @precioVenta, @peso, @estatus, @usuario) returning idproducto", valores);
            }
        }

        public string comentarios(long idProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                // A missing row and a null column both give "".
                return conexion.ExecuteScalar<string>("select comentarios from producto where idproducto = @idProducto", new { idProducto }) ?? "";
            }
        }

        public void guardarComentarios(long idProducto, string comentarios)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Execute("update producto set comentarios = @comentarios where idproducto = @idProducto", new { idProducto, comentarios });
            }
        }

        public void actualizarPesoProducto(long idProducto, double peso, MovimientoSucursal movimientoSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // Unlike the price update, this leaves fechamodificacion unchanged; usuario is
                // null when there is no movimientoSucursal.
                conexion.Execute("update producto set peso = @peso, usuariomodificacion = @usuario where idproducto = @idProducto",
                    new { idProducto, peso, usuario = movimientoSucursal?.usuarioModificacion });
            }
        }

        public void actualizarPrecioProducto(long idProducto, double precioVenta, double precioCompra, MovimientoSucursal movimientoSucursal, DateTime fechaModificacion)
        {
            using (var conexion = Conexion.abrir())
            {
                // fechamodificacion takes the caller's date, not now().
                conexion.Execute(
                    @"update producto set precioventa = @precioVenta, preciocompra = @precioCompra, fechamodificacion = @fechaModificacion,
                      usuariomodificacion = @usuario where idproducto = @idProducto",
                    new { idProducto, precioVenta, precioCompra, fechaModificacion, usuario = movimientoSucursal?.usuarioModificacion });
            }
        }

        /// <summary>
        /// Copies the chosen picture to the images folder as {idProducto}.jpg, where the image form reads it.
        /// </summary>
        public bool guardarImagen(long idProducto, string rutaImagen)
        {
            // An empty path or a missing file returns false before anything is copied or updated.
            if (string.IsNullOrEmpty(rutaImagen) || !File.Exists(rutaImagen))
            {
                return false;
            }
            // The setting is joined directly to "images", so it must end with a separator. The
            // name is always {idProducto}.jpg, whatever the source format; for example, product 42
            // gives images\42.jpg.
            string destino = ConfigurationManager.AppSettings["servidorLocal"] + "images" + "\\" + string.Format("{0}.jpg", idProducto);
            // Creates the folder when it is missing and does nothing when it exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destino)));
            // Overwrites any earlier picture of the same product. The file is copied even when no
            // product has the id; in that case the update affects no row and the result is false.
            File.Copy(rutaImagen, destino, true);
            using (var conexion = Conexion.abrir())
            {
                return conexion.Execute("update producto set imagen = @imagen where idproducto = @idProducto",
                    new { idProducto, imagen = string.Format("{0}.jpg", idProducto) }) > 0;
            }
        }

        /// <summary>
        /// Image transfers between branch and server: one images folder serves both sides here, so the
        /// picture is already where the other side reads it.
        /// </summary>
        public void subirImagen(long idProducto)
        {
        }

        public void bajarImagen(long idProducto)
        {
        }

        public void guardaMigradoDescargado(Producto producto, TipoMovimiento tipoMovimiento)
        {
            // IMAGEN movements are not sent to Replica.guardar; every other type is recorded for
            // the producto table by idproducto.
            if (tipoMovimiento != TipoMovimiento.IMAGEN)
            {
                Replica.guardar("producto", "idproducto", producto.idProducto, tipoMovimiento);
            }
        }
    }
}
