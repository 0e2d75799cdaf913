namespace Common.ValueObjects
{
    public enum TipoMovimiento
    {
        actualizacion,
        Modificacion,
        Modificar,
        UPDATE,
        BAJA,
        IMAGEN,
        ALTA,
        EDITAR,
        CM,
        DESCARGADO,
        Insertar,
        PESO_PRODUCTO_ACTUALIZADO,
        PRECIO_PRODUCTO_ACTUALIZADO,
        Edicion,
        Actualizar,
        MODIFICACION = Modificacion,
        ACTUALIZACION = actualizacion,
    }
}
