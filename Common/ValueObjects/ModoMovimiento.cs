/*
 * Only two distinct values exist, SUBIDA 0 and DESCARGA 1; every other name aliases one of them.
 */
namespace Common.ValueObjects
{
    public enum ModoMovimiento
    {
        SUBIDA = 0,
        DESCARGA = 1,
        /// <summary>
        /// All these aliases equal 0, so a switch can hold only one of them as a case.
        /// </summary>
        Envio = SUBIDA,
        NORMAL = SUBIDA,
        AC = SUBIDA,
        WebService = SUBIDA,
        GENERAL = SUBIDA,
        Master = SUBIDA,
        LOCAL = SUBIDA,
        CREACION = SUBIDA,
        Unico = SUBIDA,
        MANUAL = SUBIDA,
        manual = SUBIDA,
        UPDATE = SUBIDA,
        Explicito = SUBIDA,
        CEDIS = SUBIDA,
        Registrado = SUBIDA,
        Enviar = SUBIDA,
        Recibir = DESCARGA,
    }
}
