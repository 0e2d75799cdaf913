/*
 * Nineteen implicit values 0 to 18, followed by three aliases.
 */
namespace Common.ValueObjects
{
    public enum TipoConexion
    {
        cloud,
        LOCAL,
        WEB,
        CFDI,
        nube,
        FRENTE,
        Remota,
        WebApi,
        Milabex,
        ECommerce,
        POS,
        LOCALHOST,
        Nativo,
        Global,
        Soloconsulta,
        IMPRESION_ENVIO,
        URL,
        SoloServidor,
        SIMPLE,
        /// <summary>
        /// Local and local equal LOCAL (1); REMOTA equals Remota (6).
        /// </summary>
        Local = LOCAL,
        REMOTA = Remota,
        local = LOCAL,
    }
}
