/*
 * Plain auto-property holder that pairs AppId and AppKey strings with three decimal rates
 * (TaxaRebate, TaxaPagSeguro and PercentualSplit) and the flags Homologacao, Ativo and ValidaNSU.
 * No property validates its value or notifies when it changes.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
    public class Credencial
    {
        public int IdPagseguroApp { get; set; }

        public string AppId { get; set; }

        public string AppKey { get; set; }

        public decimal TaxaRebate { get; set; }

        public decimal TaxaPagSeguro { get; set; }

        public bool Homologacao { get; set; }

        public bool Ativo { get; set; }

        public decimal PercentualSplit { get; set; }

        public bool ValidaNSU { get; set; }
    }
}
