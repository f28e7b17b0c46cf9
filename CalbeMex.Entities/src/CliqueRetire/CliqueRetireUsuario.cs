/*
 * Per-user settings keyed by IdUsuario, with the same LiberaRede flag, ValorRede and timestamps as
 * CliqueRetireParceiro.
 */
using System;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire
{
    public class CliqueRetireUsuario : BaseDomain
    {
        public int IdCliqueRetireUsuario { get; set; }
        public int IdUsuario { get; set; }
        public bool LiberaRede { get; set; }
        public decimal ValorRede { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataAlteracao { get; set; }
    }
}
