namespace Common.Delegados
{
    // Destino de "using static Common.Delegados.DBackgroundWorkerAsyncArgumentMessage" (frmFacturacionContpaqiNueva.CorreoElementos.cs).
    public class DBackgroundWorkerAsyncArgumentMessage
    {
    }
}
