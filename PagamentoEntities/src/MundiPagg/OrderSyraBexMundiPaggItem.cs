/*
 * Holds the details of one operation recorded under an order: its amount and status, the
 * acquirer's code and name, TID, NSU, an authorization code, an operation type, a message, a URL,
 * a PDF reference, a digitable line, a bank, an expiration date and a charge id. Every property
 * uses the same guard: an equal value returns early, and otherwise the field is stored and
 * OnPropertyChanged is called with the property's name. No property depends on another, so a
 * caller may fill any subset of them.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class OrderSyraBexMundiPaggItem : BaseDomain
    {
        /// <summary>
        /// This is the amount of this operation alone. Nothing here links it to OrderValue on
        /// OrderSyraBexMundiPagg or checks that the item amounts add up to that total.
        /// </summary>
        private decimal orderValueOperation;
        private string orderStatusOperation;
        private string acquirerCode;
        private string acquirerName;
        /// <summary>
        /// TID and NSU are kept as strings, so identifiers with leading zeros or letters survive
        /// unchanged.
        /// </summary>
        private string tid;
        private string nsu;
        private string authorizationCode;
        private string operationType;
        private string message;
        private string uRL;
        /// <summary>
        /// Only a string is stored for PDF, not binary content.
        /// </summary>
        private string pDF;
        private string digitableLine;
        private string bank;
        /// <summary>
        /// Holds DateTime.MinValue until assigned, so an operation with no expiration looks the
        /// same as one explicitly set to that minimum.
        /// </summary>
        private DateTime expirationDate;
        private string chargeId;

        public decimal OrderValueOperation
        {
            get => orderValueOperation;
            set
            {
                if (orderValueOperation == value)
                {
                    return;
                }

                orderValueOperation = value;
                OnPropertyChanged("OrderValueOperation");
            }
        }

        public string OrderStatusOperation
        {
            get => orderStatusOperation;
            set
            {
                if (orderStatusOperation == value)
                {
                    return;
                }

                orderStatusOperation = value;
                OnPropertyChanged("OrderStatusOperation");
            }
        }

        public string AcquirerCode
        {
            get => acquirerCode;
            set
            {
                if (acquirerCode == value)
                {
                    return;
                }

                acquirerCode = value;
                OnPropertyChanged("AcquirerCode");
            }
        }

        public string AcquirerName
        {
            get => acquirerName;
            set
            {
                if (acquirerName == value)
                {
                    return;
                }

                acquirerName = value;
                OnPropertyChanged("AcquirerName");
            }
        }

        public string TID
        {
            get => tid;
            set
            {
                if (tid == value)
                {
                    return;
                }

                tid = value;
                // Notifications carry the upper-case property names such as TID and NSU, not the
                // field names tid and nsu, so listeners must use the property names.
                OnPropertyChanged("TID");
            }
        }

        public string NSU
        {
            get => nsu;
            set
            {
                if (nsu == value)
                {
                    return;
                }

                nsu = value;
                OnPropertyChanged("NSU");
            }
        }

        public string AuthorizationCode
        {
            get => authorizationCode;
            set
            {
                if (authorizationCode == value)
                {
                    return;
                }

                authorizationCode = value;
                OnPropertyChanged("AuthorizationCode");
            }
        }

        public string OperationType
        {
            get => operationType;
            set
            {
                if (operationType == value)
                {
                    return;
                }

                operationType = value;
                OnPropertyChanged("OperationType");
            }
        }

        public string Message
        {
            get => message;
            set
            {
                // Strings compare ordinally by content, so a message that differs only in letter
                // case counts as a change and notifies.
                if (message == value)
                {
                    return;
                }

                message = value;
                OnPropertyChanged("Message");
            }
        }

        public string URL
        {
            get => uRL;
            set
            {
                if (uRL == value)
                {
                    return;
                }

                uRL = value;
                OnPropertyChanged("URL");
            }
        }

        public string PDF
        {
            get => pDF;
            set
            {
                if (pDF == value)
                {
                    return;
                }

                pDF = value;
                OnPropertyChanged("PDF");
            }
        }

        public string DigitableLine
        {
            get => digitableLine;
            set
            {
                if (digitableLine == value)
                {
                    return;
                }

                digitableLine = value;
                OnPropertyChanged("DigitableLine");
            }
        }

        public string Bank
        {
            get => bank;
            set
            {
                if (bank == value)
                {
                    return;
                }

                bank = value;
                OnPropertyChanged("Bank");
            }
        }

        public DateTime ExpirationDate
        {
            get => expirationDate;
            set
            {
                // As with OrderDate on the parent, equality looks only at ticks, so a value that
                // differs only in DateTimeKind is not stored.
                if (expirationDate == value)
                {
                    return;
                }

                expirationDate = value;
                OnPropertyChanged("ExpirationDate");
            }
        }

        public string ChargeId
        {
            get => chargeId;
            set
            {
                if (chargeId == value)
                {
                    return;
                }

                // ChargeId is a separate string from the parent's OrderId, and nothing here checks
                // that either one is set or unique.
                chargeId = value;
                OnPropertyChanged("ChargeId");
            }
        }
    }
}
