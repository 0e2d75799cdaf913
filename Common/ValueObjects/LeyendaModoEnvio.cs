namespace Common.ValueObjects
{
    public enum LeyendaModoEnvio
    {
        Normal,
        Devolucion,
        Guiado,
    }
}
