namespace Common.Utils
{
    // Destino de "using static Common.Utils.DatosLocalesUtils" (frmPrincipal.AbrirFormularios.cs).
    public static class DatosLocalesUtils
    {
    }
}
