namespace Common.FacturacionCommon
{
    public class CfdiUnidad
    {
        public object unidad { get; set; }
    }
}
