namespace Common.Utils
{
    // Destino de "using static Common.Utils.DatosLocalesUtils" (frmPrincipal.7.cs).
    public static class DatosLocalesUtils
    {
    }
}
