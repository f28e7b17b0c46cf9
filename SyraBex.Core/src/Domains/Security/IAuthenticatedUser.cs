/*
 * Defines the user-type enumeration and a read-only view of a logged-in user. The enumeration
 * starts at 1, so an unset value of 0 matches no named member.
 */
namespace SyraBex.Core.Domains.Security
{
public enum enumTipoUsuario
    {
        Proprietario = 1,
        Vendedor = 2,
        Integrador = 3,
        Parceiro = 4,
        Master = 5
    }

    public interface IAuthenticatedUser
    {
        int IdUsuario { get; }
        int IdParceiro { get; }
        int IdPerfilUsuario { get; }
        string NomeUsuario { get; }
        enumTipoUsuario EnumTipoUsuario { get; }
        string TipoUsuario { get; }

        string ImagemUsuario { get; }
        string HashUsuarioLogado { get; }
        string LinkBI { get; }

    }
}
