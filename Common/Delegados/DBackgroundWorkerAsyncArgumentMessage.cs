namespace Common.Delegados
{
    // Destino de "using static Common.Delegados.DBackgroundWorkerAsyncArgumentMessage" (frmFacturacionContpaqiNueva.5.cs).
    public class DBackgroundWorkerAsyncArgumentMessage
    {
    }
}
