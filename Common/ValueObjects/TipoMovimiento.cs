/*
 * Movement types 0 to 6 with many aliases; only seven distinct values exist.
 */
namespace Common.ValueObjects
{
    public enum TipoMovimiento
    {
        ALTA = 0,
        Modificacion = 1,
        BAJA = 2,
        IMAGEN = 3,
        Insertar = 4,
        PESO_PRODUCTO_ACTUALIZADO = 5,
        PRECIO_PRODUCTO_ACTUALIZADO = 6,
        /// <summary>
        /// These nine names all equal Modificacion (1), so a switch may case only one; DESCARGADO
        /// equals Insertar (4).
        /// </summary>
        UPDATE = Modificacion,
        CM = Modificacion,
        Actualizar = Modificacion,
        Edicion = Modificacion,
        ACTUALIZACION = Modificacion,
        actualizacion = Modificacion,
        EDITAR = Modificacion,
        Modificar = Modificacion,
        MODIFICACION = Modificacion,
        DESCARGADO = Insertar,
    }
}
