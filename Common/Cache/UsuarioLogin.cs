namespace Common.Cache
{
    // Destino de "using static Common.Cache.UsuarioLogin" (frmPrincipal.AbrirFormularios.cs); la sesión vive en UsuarioLoginCache.
    public static class UsuarioLogin
    {
    }
}
