namespace Common.ValueObjects
{
    public enum TipoRemisiones
    {
        Traspaso_recibido,
        Traspaso_enviado,
    }
}
