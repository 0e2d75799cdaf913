namespace Common.Entities
{
    public enum LugarRevision
    {
        SUCURSAL,
        RUTA,
    }
}
