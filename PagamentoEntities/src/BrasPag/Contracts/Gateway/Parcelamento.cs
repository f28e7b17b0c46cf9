/*
 * ConfigCartao holds card installment settings with a list of ParcelaDetalhe, each pairing an
 * installment number with a decimal Juros value.
 */
using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts.Gateway
{
    public class ConfigCartao
    {
        public int IdParcelamento { get; set; }
        public int IdFormaPagamentoBandeiraUsuario { get; set; }
        public decimal ValorMinimo { get; set; }
        public decimal ValorParcela { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Kept as a string, not InterestTypeEnum, so its values are unchecked here.
        /// </summary>
        public string TipoJuros { get; set; }

        public List<ParcelaDetalhe> Parcelas { get; set; }
    }

    public class ParcelaDetalhe
    {
        public int? IdParcelaDetalhe { get; set; }
        public int NumeroParcela { get; set; }
        public decimal Juros { get; set; }
    }
}
