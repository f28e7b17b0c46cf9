/*
 * Describes one seller permission: its access level and labels, a selection flag with a change
 * event, and an optional decimal value with its own title and description.
 */
using System;
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Permissoes
{
    public interface IPermissaoVendedor
    {
        event EventHandler<EventArgs> SelectedChanged;

        void CheckPermissoes(NivelAcessoUsuario[] permissoes);

        int NivelAcesso { get; }
        string Descricao { get; }
        string Nome { get; }
        bool Selected { get; set; }
        bool PossuiValor { get; set; }
        bool PermiteDesabilitar { get; set; }
        decimal Valor { get; set; }
        string TituloValor { get; set; }
        string DescricaoValor { get; set; }
    }
}
