/*
 * Seller permission for the product catalog menu entry; its single level,
 * AplicativoVendedorMenuCatalogoProdutos, must be among the user's levels for CheckPermissoes to
 * select it.
 */
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Permissoes
{
    public class PermissaoVendedorMenuCatalogoProdutos : PermissaoVendedorBase
    {
        public PermissaoVendedorMenuCatalogoProdutos() : base("Catálogo de Produtos", "Esta permissão permite que o vendendor acesse o Catálogo de Produtos no menu.")
        {

        }

        public override NivelAcessoUsuario[] GetPermissoes()
        {
            return new NivelAcessoUsuario[] { NivelAcessoUsuario.AplicativoVendedorMenuCatalogoProdutos };
        }
    }
}
