namespace Common.Utils
{
    // Procesos de fondo en curso en la aplicación.
    public static class Procesos
    {
        // frmBatch lo enciende mientras sincroniza.
        public static bool procesandoBatch { get; set; }
    }
}
