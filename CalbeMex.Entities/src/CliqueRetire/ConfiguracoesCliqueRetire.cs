/*
 * Bundles credentials with partner-level and user-level settings, an active flag, and an enum that
 * says which level applies.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire
{
    /// <summary>
    /// No member has the value 0, so a default-initialized value (0) matches neither Parceiro nor
    /// Usuario.
    /// </summary>
    public enum NivelConfiguracaoCliqueRetire
    {
        Parceiro = 1,
        Usuario = 2,
    }
    public class ConfiguracoesCliqueRetire : BaseDomain
    {
        public NivelConfiguracaoCliqueRetire NivelConfiguracaoCliqueRetire { get; set; }
        public CliqueRetireCredencial Credenciais { get; set; }
        public CliqueRetireParceiro CliqueRetireParceiro { get; set; }
        public CliqueRetireUsuario CliqueRetireUsuario { get; set; }
        public bool Ativo { get; set; }
    }
}
