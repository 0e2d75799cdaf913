namespace Common.ValueObjects
{
    public enum TipoMovimiento
    {
        actualizacion,
        Modificacion,
        Modificar,
        MODIFICACION = Modificacion,
        UPDATE,
        BAJA,
        IMAGEN,
        ALTA,
        EDITAR,
        ACTUALIZACION = actualizacion,
        CM,
        DESCARGADO,
        Insertar,
        PESO_PRODUCTO_ACTUALIZADO,
        PRECIO_PRODUCTO_ACTUALIZADO,
        Edicion,
        Actualizar,
    }
}
