namespace Common.DI
{
    // Destino de "using static Common.DI.DIContenedor".
    public static class DIContenedor
    {
    }
}
