/*
 * Boleto settings keyed by ids, holding a due-day count and a decimal minimum value.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Gateway
{
    public class ConfigBoleto
    {
        public int IdBoleto { get; set; }
        public int IdFormaPagamentoBandeiraUsuario { get; set; }
        public int QtdDiasVencimento { get; set; }
        public decimal ValorMinimo { get; set; }
    }
}
