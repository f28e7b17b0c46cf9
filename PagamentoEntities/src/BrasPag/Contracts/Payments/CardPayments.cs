/*
 * Gives each gateway payment kind a constructor that sets PaymentV2.Type to its fixed string,
 * CreditCard, DebitCard or Boleto, naming the kind in the JSON.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Payments
{
    public class CreditCardPayment : PaymentV2
    {
        public CreditCardPayment()
        {
            Type = "CreditCard";
        }
    }

    public class DebitCardPayment : PaymentV2
    {
        public DebitCardPayment()
        {
            Type = "DebitCard";
        }
    }

    public class BoletoPayment : PaymentV2
    {
        public BoletoPayment()
        {
            Type = "Boleto";
        }
    }
}
