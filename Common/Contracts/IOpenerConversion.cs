using System.Collections.Generic;
using Common.Catalogs;
using Common.Views;

namespace Common.Contracts
{
    // frmTickets entrega los productos de un ticket al tipo que eligió en frmConvertir.
    public interface IOpenerConversion
    {
        void convertir(List<ProductoVenta> listaProductos, CatalogoTipoRemision catalogoTipoRemision);
    }
}
