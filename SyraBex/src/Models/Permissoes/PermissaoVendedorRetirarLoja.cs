/*
 * Seller permission for the store pickup option on app sales, backed only by
 * AplicativoVendedorMenuRetirarNaLoja, which must be among the user's levels to mark it selected.
 */
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Permissoes
{
    public class PermissaoVendedorRetirarLoja : PermissaoVendedorBase
    {
        public PermissaoVendedorRetirarLoja() : base("Retirar Loja", "Permite selecionar a opção \"Retirar na Loja\" nas vendas geradas pelo aplicativo.")
        {

        }

        public override NivelAcessoUsuario[] GetPermissoes()
        {
            return new NivelAcessoUsuario[] { NivelAcessoUsuario.AplicativoVendedorMenuRetirarNaLoja };
        }
    }
}
