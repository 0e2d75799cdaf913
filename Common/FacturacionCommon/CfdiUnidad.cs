namespace Common.FacturacionCommon
{
    public class CfdiUnidad
    {
        public string unidad { get; set; }
    }
}
