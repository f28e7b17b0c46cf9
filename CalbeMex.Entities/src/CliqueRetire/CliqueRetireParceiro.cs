/*
 * Per-partner settings keyed by IdParceiro: a LiberaRede flag with a decimal ValorRede, plus
 * creation and change timestamps.
 */
using System;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire
{
    public class CliqueRetireParceiro : BaseDomain
    {
        public int IdCliqueRetireParceiro { get; set; }
        public int IdParceiro { get; set; }
        public bool LiberaRede { get; set; }
        public decimal ValorRede { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataAlteracao { get; set; }
    }
}
