using System.Collections.Generic;
using Common.Catalogs;
using Common.Views;

namespace Common.Contracts
{
    // frmPrincipal abre un pedido nuevo en su propia pestaña, con los productos que recibe.
    public interface IOpenerPrincipal
    {
        void abrirPestaniaPedidos(List<ProductoVenta> listaProductos, CatalogoTipoRemision catalogoTipoRemision);
    }
}
