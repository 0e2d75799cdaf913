/*
 * A unit entry: numeric id and unidad text.
 */
namespace Common.FacturacionCommon
{
    public class CfdiUnidad
    {
        public long idUnidad { get; set; }
        public string unidad { get; set; }
    }
}
