namespace Common.ValueObjects
{
    // Compared with CatalogoTipoRemision.idTipo; frmConvertir's choices run from 1 to 7 and
    // none of them is a received or sent transfer.
    public enum TipoRemisiones
    {
        Traspaso_recibido = 8,
        Traspaso_enviado = 9,
    }
}
