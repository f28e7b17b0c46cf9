/*
 * Pairs an int identifier with a display name.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    public class FormaPagamentoDisponivel
    {
        public int IdFormaPagamento { get; set; }
        public string Nome { get; set; }
    }
}
