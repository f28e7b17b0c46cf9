/*
 * Seller permission for managing store products; it depends on the single GerenciarProdutos level,
 * so Selected follows whether the user's levels include it.
 */
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Permissoes
{
    public class PermissaoVendedorProdutos : PermissaoVendedorBase
    {
        public PermissaoVendedorProdutos() : base("Gerenciar Produtos", "Esta permissão permite que o vendedor cadastre, altere e exclua produtos da loja.")
        {

        }

        public override NivelAcessoUsuario[] GetPermissoes()
        {
            return new NivelAcessoUsuario[] { NivelAcessoUsuario.GerenciarProdutos };
        }
    }
}
