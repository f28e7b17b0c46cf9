/*
 * Seller permission named "Entregar" whose single access level is
 * AplicativoVendedorMenuAceitarFrete, so it counts as held only when that level is in the user's
 * list.
 */
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Permissoes
{
    public class PermissaoVendedorAceitarFrete : PermissaoVendedorBase
    {
        public PermissaoVendedorAceitarFrete() : base("Entregar", "Permite selecionar a opção \"Entregar\" nas vendas geradas pelo aplicativo.")
        {

        }

        public override NivelAcessoUsuario[] GetPermissoes()
        {
            return new NivelAcessoUsuario[] { NivelAcessoUsuario.AplicativoVendedorMenuAceitarFrete };
        }
    }
}
