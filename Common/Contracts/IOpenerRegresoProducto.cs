namespace Common.Contracts
{
    // Quien abre frmProductos recibe el producto elegido.
    public interface IOpenerRegresoProducto
    {
        void buscarProducto(string codigoInterno, bool vieneDeRegreso);
    }
}
