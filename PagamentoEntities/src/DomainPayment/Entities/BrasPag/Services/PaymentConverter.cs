/*
 * Picks which PaymentV2 subtype to create for a JSON payment object by reading its "type"
 * property. Create returns an empty instance of the matching subtype, or null when the property is
 * missing or its value matches no case.
 */
using Newtonsoft.Json.Linq;
using PagamentoEntities.Entities.BrasPag.Contracts;
using PagamentoEntities.Entities.BrasPag.Contracts.Payments;
using System;

namespace DomainPayment.Entities.BrasPag.Services
{
    public class PaymentConverter : JsonCreationConverter<PaymentV2>
    {
        public override PaymentV2 Create(Type objectType, JObject jObject)
        {
            var type = jObject.GetValue("type", StringComparison.OrdinalIgnoreCase);

            if (type == null)
                return null;

            // The property name is looked up without regard to case, and the value is lower-cased
            // before matching, so "Type": "CreditCard" yields a CreditCardPayment.
            switch (type.ToString().ToLower())
            {
                case "creditcard":
                    return new CreditCardPayment();
                case "debitcard":
                    return new DebitCardPayment();
                case "boleto":
                    return new BoletoPayment();
                case "eletronictransfer":
                    return new EletronicTransferPayment();
            }

            return null;
        }
    }
}
