namespace Common.Cache
{
    // Destino de "using static Common.Cache.UsuarioLogin" (frmPrincipal.7.cs); la sesión vive en UsuarioLoginCache.
    public static class UsuarioLogin
    {
    }
}
