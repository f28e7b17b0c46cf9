/*
 * Default is the zero value, so unset fields read as Default.
 */
namespace PagamentoEntities.Entities.MundiPagg
{
  public enum OrderMundiPaggType
  {
    Default, // 0
    credit_card, // 1
    debit_card, // 2
    boleto, // 3
    pix // 4
  }
}
