/*
 * Discount permission that carries a percentage value and takes PermiteDesabilitar from the user's
 * HabilitaDesconto; the user passed to the constructor must be non-null.
 */
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Permissoes
{
    public class PermissaoVendedorAplicarDesconto : PermissaoVendedorBase
    {
        Usuario usuario;

        public PermissaoVendedorAplicarDesconto(Usuario usuario) : base("Aplicar Desconto", "Esta permissão permite que o vendedor aplique desconto no pedido.")
        {
            this.usuario = usuario;
            PermiteHabilitarDesconto();
        }

        private void PermiteHabilitarDesconto()
        {
            PossuiValor = true;
            PermiteDesabilitar = usuario.HabilitaDesconto;
            TituloValor = "Porcentagem";
            DescricaoValor = "Valor máximo permitido por pedido:";
        }

        /// <summary>
        /// An empty level list gives NivelAcesso 0, and CheckPermissoes then compares 0 with 0, so
        /// this permission is always marked selected.
        /// </summary>
        public override NivelAcessoUsuario[] GetPermissoes()
        {
            return new NivelAcessoUsuario[] { };
        }

    }
}
