namespace Common.ValueObjects
{
    public enum TipoRemisiones
    {
        Traspaso_recibido = 5,
        Traspaso_enviado = 6,
    }
}
