namespace Common.Entities
{
    public class ImpresionSucursal
    {
        public object abreviatura { get; set; }
    }
}
