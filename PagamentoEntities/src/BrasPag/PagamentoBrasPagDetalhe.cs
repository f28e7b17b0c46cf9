/*
 * Groups one BandeiraPagamento with the list of installment options shown for it. The detail class
 * holds, per installment count, the interest figures, the minimum value, and the installment and
 * total amounts as decimals.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    using System.Collections.Generic;

    public class PagamentoBrasPagDetalhe
    {
        public BandeiraPagamento BandeiraDisponiveis { get; set; }
        public List<ParcelasBrasPagDetalhe> ParcelaDetalhes { get; set; }
    }

    /// <summary>
    /// All money and rate fields are decimal, so the amounts carry no binary floating-point
    /// rounding.
    /// </summary>
    public class ParcelasBrasPagDetalhe
    {
        public int IdParcelaDetalhe { get; set; }
        public string Nome { get; set; }
        public int NumeroParcela { get; set; }
        public decimal Juros { get; set; }
        public decimal IndiceJuros { get; set; }
        public string Descricao { get; set; }
        public decimal ValorMinimo { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorTotal { get; set; }
    }
}
