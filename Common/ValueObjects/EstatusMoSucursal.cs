namespace Common.ValueObjects
{
    public enum EstatusMoSucursal
    {
        EnProceso = 1,
        Descargado,
        Ejecutado,
    }
}
