/*
 * Describes one payment within a request: an integer amount, a payment_method string, and four
 * nested objects named boleto, credit_card, debit_Card and metadata. The int is compared with ==,
 * the string ordinally, and the nested objects through object.Equals. On a match the setter
 * returns early; otherwise it stores the value and raises OnPropertyChanged.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestPayment : BaseDomain
    {
        private int _amount;
        public int amount
        {
            get { return _amount; }
            set
            {
                if (_amount == value)
                {
                    return;
                }

                _amount = value;
                OnPropertyChanged(nameof(amount));
            }
        }
        private string _payment_method;
        public string payment_method
        {
            get { return _payment_method; }
            set
            {
                // payment_method is free text. Nothing here ties its value to which of boleto,
                // credit_card or debit_Card is filled, so several or none may be set at once.
                if (string.Equals(_payment_method, value, StringComparison.Ordinal))
                {
                    return;
                }

                _payment_method = value;
                OnPropertyChanged(nameof(payment_method));
            }
        }
        private RequestBoleto _boleto;
        public RequestBoleto boleto
        {
            get { return _boleto; }
            set
            {
                // A fresh payment has all four nested objects null; assigning null to one of them
                // then returns early without notifying.
                if (Equals(_boleto, value))
                {
                    return;
                }

                _boleto = value;
                OnPropertyChanged(nameof(boleto));
            }
        }
        private RequestCreditCard _credit_card;
        public RequestCreditCard credit_card
        {
            get { return _credit_card; }
            set
            {
                if (Equals(_credit_card, value))
                {
                    return;
                }

                _credit_card = value;
                OnPropertyChanged(nameof(credit_card));
            }
        }
        private RequestDebitCard _debit_Card;
        public RequestDebitCard debit_Card
        {
            get { return _debit_Card; }
            set
            {
                if (Equals(_debit_Card, value))
                {
                    return;
                }

                _debit_Card = value;
                OnPropertyChanged(nameof(debit_Card));
            }
        }
        private RequestMetadata _metadata;
        public RequestMetadata metadata
        {
            get { return _metadata; }
            set
            {
                // As with the other nested objects, replacing the RequestMetadata reference
                // notifies, while changes made through the held instance raise nothing here.
                if (Equals(_metadata, value))
                {
                    return;
                }

                _metadata = value;
                OnPropertyChanged(nameof(metadata));
            }
        }
    }
}
