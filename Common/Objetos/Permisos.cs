/*
 * Holds the permission codes as string constants whose values are exactly their own names. A check
 * written against a constant such as Permisos.VEN_REM_PAGAR therefore compares the same text that
 * appears in the user's permission list. A misspelled identifier fails at compile time, while a
 * misspelled literal would quietly never match.
 */
namespace Common.Objetos
{
    // Códigos de permiso del usuario (UsuarioLoginCache.permisos).
    public static class Permisos
    {
        /// <summary>
        /// Because these are const, each value is copied into every calling assembly at compile
        /// time, so changing a value here only takes effect once those assemblies are rebuilt.
        /// </summary>
        public const string VEN_FLU_VENT = "VEN_FLU_VENT";
        public const string VEN_REM_CANCELAR = "VEN_REM_CANCELAR";
        public const string VEN_REM_CANC_PAGADA = "VEN_REM_CANC_PAGADA";
        public const string VEN_REM_CFDI = "VEN_REM_CFDI";
        public const string VEN_REM_COMENTARIOS = "VEN_REM_COMENTARIOS";
        public const string VEN_REM_COTIZA = "VEN_REM_COTIZA";
        public const string VEN_REM_ENC_ENTRE = "VEN_REM_ENC_ENTRE";
        public const string VEN_REM_ENC_POSTV = "VEN_REM_ENC_POSTV";
        public const string VEN_REM_ENC_SERV = "VEN_REM_ENC_SERV";
        public const string VEN_REM_ENVIAR = "VEN_REM_ENVIAR";
        public const string VEN_REM_GEN_REM = "VEN_REM_GEN_REM";
        public const string VEN_REM_IMPRIMIR = "VEN_REM_IMPRIMIR";
        public const string VEN_REM_IMPRIMIR_CER = "VEN_REM_IMPRIMIR_CER";
        public const string VEN_REM_IMPR_ALTER = "VEN_REM_IMPR_ALTER";
        public const string VEN_REM_IMP_C_LLEVA = "VEN_REM_IMP_C_LLEVA";
        public const string VEN_REM_MODIF_DATOS = "VEN_REM_MODIF_DATOS";
        public const string VEN_REM_PAGAR = "VEN_REM_PAGAR";
        public const string VEN_REM_PDF = "VEN_REM_PDF";
        public const string VEN_REM_REHABILITAR = "VEN_REM_REHABILITAR";
        public const string VEN_REM_REIMPRIM = "VEN_REM_REIMPRIM";
        public const string VEN_REM_SOL_CANC = "VEN_REM_SOL_CANC";
        public const string VEN_REM_VIAJES = "VEN_REM_VIAJES";
    }
}
