/*
 * Holds the details of one payment transaction as a tree of change-notifying objects.
 * ResponseLastTransaction is the root and references a ResponseCard, which in turn references a
 * ResponseBillingAddress, as well as a ResponseGatewayResponse and an AntifraudResponse. Every
 * property uses the same pattern: a private backing field, a getter that returns it, and a setter
 * that writes the field and calls the inherited OnPropertyChanged with the property's name, but
 * only when the new value differs from the stored one. Which equality test decides "differs"
 * depends on the property's type: ordinal for strings, == for int and bool, DateTime.Equals for
 * dates and object.Equals for nested objects and lists. No property validates, trims or converts
 * its value, so nulls and defaults pass through exactly as assigned.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    /// <summary>
    /// Root record of the tree. Its properties span identifiers, acquirer results, a nested card,
    /// timestamps, gateway and antifraud results, and a group of text fields from url through
    /// instructions plus due_at. Nothing here requires any group to be filled, so a consumer must
    /// tolerate nulls and default values in whichever fields a given transaction does not use.
    /// </summary>
    public class ResponseLastTransaction : BaseDomain
    {
        private string _operationKey;
        private string _id;
        private string _transactionType;
        private string _gatewayId;
        /// <summary>
        /// Kept as a plain int with no scaling or unit applied in this class. It starts at 0, so an
        /// amount that was never set cannot be told apart from an explicit zero.
        /// </summary>
        private int _amount;
        private string _status;
        /// <summary>
        /// False by default, so an unset flag reads the same as an explicit false. It is stored
        /// independently of _status, and no code here keeps the two consistent.
        /// </summary>
        private bool _success;
        private int _installments;
        private string _statementDescriptor;
        private string _acquirerName;
        private string _acquirerTid;
        private string _acquirerNsu;
        private string _acquirerAuthCode;
        private string _acquirerMessage;
        private string _acquirerReturnCode;
        private string _operationType;
        private ResponseCard _card;
        /// <summary>
        /// DateTime fields start at DateTime.MinValue until assigned, and that is what the getters
        /// return for a transaction whose dates were never filled.
        /// </summary>
        private DateTime _createdAt;
        private DateTime _updatedAt;
        private ResponseGatewayResponse _gatewayResponse;
        private AntifraudResponse _antifraudResponse;
        private string _url;
        private string _pdf;
        private string _line;
        private string _barcode;
        private string _qrCode;
        private string _nossoNumero;
        private string _bank;
        private string _instructions;
        private DateTime _dueAt;

        public string operation_key
        {
            get
            {
                return _operationKey;
            }

            set
            {
                // Ordinal comparison is case-sensitive and culture-independent. For example,
                // changing "Paid" to "paid" counts as a change and notifies. Two nulls compare
                // equal, so assigning null over null raises nothing, but null to "" counts as a
                // change.
                if (!string.Equals(_operationKey, value, StringComparison.Ordinal))
                {
                    // The field is written before notifying, so anything OnPropertyChanged
                    // triggers that reads operation_key back sees the new value rather than the
                    // old one.
                    _operationKey = value;
                    // nameof keeps the reported name identical to the property's snake_case name
                    // even if the property is renamed, so listeners must match on "operation_key",
                    // not on the field name.
                    OnPropertyChanged(nameof(operation_key));
                }
            }
        }

        public string id
        {
            get
            {
                return _id;
            }

            set
            {
                if (!string.Equals(_id, value, StringComparison.Ordinal))
                {
                    _id = value;
                    OnPropertyChanged(nameof(id));
                }
            }
        }

        public string transaction_type
        {
            get
            {
                return _transactionType;
            }

            set
            {
                if (!string.Equals(_transactionType, value, StringComparison.Ordinal))
                {
                    _transactionType = value;
                    OnPropertyChanged(nameof(transaction_type));
                }
            }
        }

        public string gateway_id
        {
            get
            {
                return _gatewayId;
            }

            set
            {
                if (!string.Equals(_gatewayId, value, StringComparison.Ordinal))
                {
                    _gatewayId = value;
                    OnPropertyChanged(nameof(gateway_id));
                }
            }
        }

        public int amount
        {
            get
            {
                return _amount;
            }

            set
            {
                // Value comparison for int: assigning 1500 when 1500 is already stored raises no
                // notification, while 1500 to 0 does.
                if (_amount != value)
                {
                    _amount = value;
                    OnPropertyChanged(nameof(amount));
                }
            }
        }

        public string status
        {
            get
            {
                return _status;
            }

            set
            {
                if (!string.Equals(_status, value, StringComparison.Ordinal))
                {
                    _status = value;
                    OnPropertyChanged(nameof(status));
                }
            }
        }

        public bool success
        {
            get
            {
                return _success;
            }

            set
            {
                // Only a real flip between true and false notifies. Reassigning the same value is
                // a no-op.
                if (_success != value)
                {
                    _success = value;
                    OnPropertyChanged(nameof(success));
                }
            }
        }

        public int installments
        {
            get
            {
                return _installments;
            }

            set
            {
                if (_installments != value)
                {
                    _installments = value;
                    OnPropertyChanged(nameof(installments));
                }
            }
        }

        public string statement_descriptor
        {
            get
            {
                return _statementDescriptor;
            }

            set
            {
                if (!string.Equals(_statementDescriptor, value, StringComparison.Ordinal))
                {
                    _statementDescriptor = value;
                    OnPropertyChanged(nameof(statement_descriptor));
                }
            }
        }

        public string acquirer_name
        {
            get
            {
                return _acquirerName;
            }

            set
            {
                if (!string.Equals(_acquirerName, value, StringComparison.Ordinal))
                {
                    _acquirerName = value;
                    OnPropertyChanged(nameof(acquirer_name));
                }
            }
        }

        public string acquirer_tid
        {
            get
            {
                return _acquirerTid;
            }

            set
            {
                if (!string.Equals(_acquirerTid, value, StringComparison.Ordinal))
                {
                    _acquirerTid = value;
                    OnPropertyChanged(nameof(acquirer_tid));
                }
            }
        }

        public string acquirer_nsu
        {
            get
            {
                return _acquirerNsu;
            }

            set
            {
                if (!string.Equals(_acquirerNsu, value, StringComparison.Ordinal))
                {
                    _acquirerNsu = value;
                    OnPropertyChanged(nameof(acquirer_nsu));
                }
            }
        }

        public string acquirer_auth_code
        {
            get
            {
                return _acquirerAuthCode;
            }

            set
            {
                if (!string.Equals(_acquirerAuthCode, value, StringComparison.Ordinal))
                {
                    _acquirerAuthCode = value;
                    OnPropertyChanged(nameof(acquirer_auth_code));
                }
            }
        }

        public string acquirer_message
        {
            get
            {
                return _acquirerMessage;
            }

            set
            {
                if (!string.Equals(_acquirerMessage, value, StringComparison.Ordinal))
                {
                    _acquirerMessage = value;
                    OnPropertyChanged(nameof(acquirer_message));
                }
            }
        }

        public string acquirer_return_code
        {
            get
            {
                return _acquirerReturnCode;
            }

            set
            {
                if (!string.Equals(_acquirerReturnCode, value, StringComparison.Ordinal))
                {
                    _acquirerReturnCode = value;
                    OnPropertyChanged(nameof(acquirer_return_code));
                }
            }
        }

        public string operation_type
        {
            get
            {
                return _operationType;
            }

            set
            {
                if (!string.Equals(_operationType, value, StringComparison.Ordinal))
                {
                    _operationType = value;
                    OnPropertyChanged(nameof(operation_type));
                }
            }
        }

        public ResponseCard card
        {
            get
            {
                return _card;
            }

            set
            {
                // object.Equals returns true when both sides are null or are the same reference,
                // and otherwise defers to _card.Equals(value). Unless ResponseCard or its base
                // overrides Equals, a new card object with identical contents still counts as a
                // change and notifies. Changes made inside the existing card notify on the card
                // itself, not on this property.
                if (!object.Equals(_card, value))
                {
                    _card = value;
                    OnPropertyChanged(nameof(card));
                }
            }
        }

        public DateTime created_at
        {
            get
            {
                return _createdAt;
            }

            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. A UTC value and a Local
                // value with the same ticks count as equal, so no notification is raised even
                // though they denote different instants.
                if (!DateTime.Equals(_createdAt, value))
                {
                    _createdAt = value;
                    OnPropertyChanged(nameof(created_at));
                }
            }
        }

        public DateTime updated_at
        {
            get
            {
                return _updatedAt;
            }

            set
            {
                if (!DateTime.Equals(_updatedAt, value))
                {
                    _updatedAt = value;
                    OnPropertyChanged(nameof(updated_at));
                }
            }
        }

        public ResponseGatewayResponse gateway_response
        {
            get
            {
                return _gatewayResponse;
            }

            set
            {
                // Same reference-or-Equals test as card. Replacing the gateway result object
                // notifies, but editing its code or errors in place does not notify here.
                if (!object.Equals(_gatewayResponse, value))
                {
                    _gatewayResponse = value;
                    OnPropertyChanged(nameof(gateway_response));
                }
            }
        }

        public AntifraudResponse antifraud_response
        {
            get
            {
                return _antifraudResponse;
            }

            set
            {
                // Same rule as card and gateway_response. A null to non-null assignment always
                // notifies, because object.Equals returns false when exactly one side is null.
                if (!object.Equals(_antifraudResponse, value))
                {
                    _antifraudResponse = value;
                    OnPropertyChanged(nameof(antifraud_response));
                }
            }
        }

        /// <summary>
        /// This property and the string properties after it through instructions, plus due_at,
        /// follow the same setter pattern. None of them is cross-checked against transaction_type,
        /// status or any other field.
        /// </summary>
        public string url
        {
            get
            {
                return _url;
            }

            set
            {
                if (!string.Equals(_url, value, StringComparison.Ordinal))
                {
                    _url = value;
                    OnPropertyChanged(nameof(url));
                }
            }
        }

        public string pdf
        {
            get
            {
                return _pdf;
            }

            set
            {
                if (!string.Equals(_pdf, value, StringComparison.Ordinal))
                {
                    _pdf = value;
                    OnPropertyChanged(nameof(pdf));
                }
            }
        }

        public string line
        {
            get
            {
                return _line;
            }

            set
            {
                if (!string.Equals(_line, value, StringComparison.Ordinal))
                {
                    _line = value;
                    OnPropertyChanged(nameof(line));
                }
            }
        }

        public string barcode
        {
            get
            {
                return _barcode;
            }

            set
            {
                if (!string.Equals(_barcode, value, StringComparison.Ordinal))
                {
                    _barcode = value;
                    OnPropertyChanged(nameof(barcode));
                }
            }
        }

        public string qr_code
        {
            get
            {
                return _qrCode;
            }

            set
            {
                if (!string.Equals(_qrCode, value, StringComparison.Ordinal))
                {
                    _qrCode = value;
                    OnPropertyChanged(nameof(qr_code));
                }
            }
        }

        /// <summary>
        /// The odd name is kept as it stands, and the value is stored as given, with ordinal
        /// comparison like the other strings.
        /// </summary>
        public string nosso_numero
        {
            get
            {
                return _nossoNumero;
            }

            set
            {
                if (!string.Equals(_nossoNumero, value, StringComparison.Ordinal))
                {
                    _nossoNumero = value;
                    OnPropertyChanged(nameof(nosso_numero));
                }
            }
        }

        public string bank
        {
            get
            {
                return _bank;
            }

            set
            {
                if (!string.Equals(_bank, value, StringComparison.Ordinal))
                {
                    _bank = value;
                    OnPropertyChanged(nameof(bank));
                }
            }
        }

        public string instructions
        {
            get
            {
                return _instructions;
            }

            set
            {
                if (!string.Equals(_instructions, value, StringComparison.Ordinal))
                {
                    _instructions = value;
                    OnPropertyChanged(nameof(instructions));
                }
            }
        }

        public DateTime due_at
        {
            get
            {
                return _dueAt;
            }

            set
            {
                // due_at also starts at DateTime.MinValue, and the same tick-only comparison
                // applies, so a Kind change alone is not reported.
                if (!DateTime.Equals(_dueAt, value))
                {
                    _dueAt = value;
                    OnPropertyChanged(nameof(due_at));
                }
            }
        }
    }

    /// <summary>
    /// Card details nested under ResponseLastTransaction.card. The class stores the leading and
    /// trailing digit groups as strings, has no field for a full card number, and applies no length
    /// or format check to either group.
    /// </summary>
    public class ResponseCard : BaseDomain
    {
        private string _id;
        private string _firstSixDigits;
        private string _lastFourDigits;
        private string _brand;
        private string _holderName;
        /// <summary>
        /// Expiry month and year are stored as plain ints with no range check, so 0 or 13 is
        /// accepted as a month. Both start at 0 until assigned.
        /// </summary>
        private int _expMonth;
        private int _expYear;
        private string _status;
        private string _type;
        private DateTime _createdAt;
        private DateTime _updatedAt;
        /// <summary>
        /// Nested address object. It stays null until assigned, so readers must check it before
        /// touching its fields.
        /// </summary>
        private ResponseBillingAddress _billingAddress;

        public string id
        {
            get
            {
                return _id;
            }

            set
            {
                if (!string.Equals(_id, value, StringComparison.Ordinal))
                {
                    _id = value;
                    OnPropertyChanged(nameof(id));
                }
            }
        }

        public string first_six_digits
        {
            get
            {
                return _firstSixDigits;
            }

            set
            {
                // Kept as a string, so leading zeros such as "012345" survive. The comparison is
                // ordinal, so "012345" and "12345" count as different values.
                if (!string.Equals(_firstSixDigits, value, StringComparison.Ordinal))
                {
                    _firstSixDigits = value;
                    OnPropertyChanged(nameof(first_six_digits));
                }
            }
        }

        public string last_four_digits
        {
            get
            {
                return _lastFourDigits;
            }

            set
            {
                if (!string.Equals(_lastFourDigits, value, StringComparison.Ordinal))
                {
                    _lastFourDigits = value;
                    OnPropertyChanged(nameof(last_four_digits));
                }
            }
        }

        public string brand
        {
            get
            {
                return _brand;
            }

            set
            {
                if (!string.Equals(_brand, value, StringComparison.Ordinal))
                {
                    _brand = value;
                    OnPropertyChanged(nameof(brand));
                }
            }
        }

        public string holder_name
        {
            get
            {
                return _holderName;
            }

            set
            {
                if (!string.Equals(_holderName, value, StringComparison.Ordinal))
                {
                    _holderName = value;
                    OnPropertyChanged(nameof(holder_name));
                }
            }
        }

        public int exp_month
        {
            get
            {
                return _expMonth;
            }

            set
            {
                // Any int is stored and notified. For example, 12 to 13 notifies even though 13 is
                // not a calendar month.
                if (_expMonth != value)
                {
                    _expMonth = value;
                    OnPropertyChanged(nameof(exp_month));
                }
            }
        }

        public int exp_year
        {
            get
            {
                return _expYear;
            }

            set
            {
                if (_expYear != value)
                {
                    _expYear = value;
                    OnPropertyChanged(nameof(exp_year));
                }
            }
        }

        public string status
        {
            get
            {
                return _status;
            }

            set
            {
                if (!string.Equals(_status, value, StringComparison.Ordinal))
                {
                    _status = value;
                    OnPropertyChanged(nameof(status));
                }
            }
        }

        public string type
        {
            get
            {
                return _type;
            }

            set
            {
                if (!string.Equals(_type, value, StringComparison.Ordinal))
                {
                    _type = value;
                    OnPropertyChanged(nameof(type));
                }
            }
        }

        public DateTime created_at
        {
            get
            {
                return _createdAt;
            }

            set
            {
                // Same tick-only DateTime comparison as the transaction's own dates. It is
                // independent of the parent's created_at, and nothing synchronizes the two.
                if (!DateTime.Equals(_createdAt, value))
                {
                    _createdAt = value;
                    OnPropertyChanged(nameof(created_at));
                }
            }
        }

        public DateTime updated_at
        {
            get
            {
                return _updatedAt;
            }

            set
            {
                if (!DateTime.Equals(_updatedAt, value))
                {
                    _updatedAt = value;
                    OnPropertyChanged(nameof(updated_at));
                }
            }
        }

        public ResponseBillingAddress billing_address
        {
            get
            {
                return _billingAddress;
            }

            set
            {
                // object.Equals gives true only for two nulls, the same reference or an overriding
                // Equals. Editing zip_code or city inside the existing address notifies on the
                // address object only, not on billing_address.
                if (!object.Equals(_billingAddress, value))
                {
                    _billingAddress = value;
                    OnPropertyChanged(nameof(billing_address));
                }
            }
        }
    }

    /// <summary>
    /// Address of the card holder, reached through ResponseCard.billing_address. It holds five
    /// strings and a single street line; every value is kept exactly as assigned.
    /// </summary>
    public class ResponseBillingAddress : BaseDomain
    {
        private string _zipCode;
        private string _city;
        private string _state;
        private string _country;
        private string _line1;

        public string zip_code
        {
            get
            {
                return _zipCode;
            }

            set
            {
                // zip_code is a string, so a value such as "01310-100" keeps its leading zero and
                // hyphen. Ordinal comparison treats "01310100" as a different value.
                if (!string.Equals(_zipCode, value, StringComparison.Ordinal))
                {
                    _zipCode = value;
                    OnPropertyChanged(nameof(zip_code));
                }
            }
        }

        public string city
        {
            get
            {
                return _city;
            }

            set
            {
                if (!string.Equals(_city, value, StringComparison.Ordinal))
                {
                    _city = value;
                    OnPropertyChanged(nameof(city));
                }
            }
        }

        public string state
        {
            get
            {
                return _state;
            }

            set
            {
                if (!string.Equals(_state, value, StringComparison.Ordinal))
                {
                    _state = value;
                    OnPropertyChanged(nameof(state));
                }
            }
        }

        public string country
        {
            get
            {
                return _country;
            }

            set
            {
                if (!string.Equals(_country, value, StringComparison.Ordinal))
                {
                    _country = value;
                    OnPropertyChanged(nameof(country));
                }
            }
        }

        public string line_1
        {
            get
            {
                return _line1;
            }

            set
            {
                if (!string.Equals(_line1, value, StringComparison.Ordinal))
                {
                    _line1 = value;
                    OnPropertyChanged(nameof(line_1));
                }
            }
        }
    }

    /// <summary>
    /// Gateway result nested under ResponseLastTransaction.gateway_response. It holds a string code
    /// and an untyped error list.
    /// </summary>
    public class ResponseGatewayResponse : BaseDomain
    {
        private string _code;
        /// <summary>
        /// The element type is object, so each entry is whatever was placed there, and consumers
        /// must inspect or cast it. The list is null until assigned, not empty.
        /// </summary>
        private List<object> _errors;

        public string code
        {
            get
            {
                return _code;
            }

            set
            {
                if (!string.Equals(_code, value, StringComparison.Ordinal))
                {
                    _code = value;
                    OnPropertyChanged(nameof(code));
                }
            }
        }

        public List<object> errors
        {
            get
            {
                return _errors;
            }

            set
            {
                // List<T> does not override Equals, so this is a reference test. Adding or
                // removing items in the stored list raises no notification, while assigning a
                // different list with identical items does.
                if (!object.Equals(_errors, value))
                {
                    _errors = value;
                    OnPropertyChanged(nameof(errors));
                }
            }
        }
    }

    /// <summary>
    /// Antifraud result nested under ResponseLastTransaction.antifraud_response. All five values
    /// are strings, including score, which is never parsed as a number.
    /// </summary>
    public class AntifraudResponse : BaseDomain
    {
        private string _providerName;
        private string _status;
        private string _returnCode;
        private string _returnMessage;
        /// <summary>
        /// Because score is a string, ordinal comparison treats "80" and "80.0" as different, and
        /// no numeric ordering is available without parsing it first.
        /// </summary>
        private string _score;

        public string provider_name
        {
            get
            {
                return _providerName;
            }

            set
            {
                if (!string.Equals(_providerName, value, StringComparison.Ordinal))
                {
                    _providerName = value;
                    OnPropertyChanged(nameof(provider_name));
                }
            }
        }

        public string status
        {
            get
            {
                return _status;
            }

            set
            {
                if (!string.Equals(_status, value, StringComparison.Ordinal))
                {
                    _status = value;
                    OnPropertyChanged(nameof(status));
                }
            }
        }

        public string return_code
        {
            get
            {
                return _returnCode;
            }

            set
            {
                if (!string.Equals(_returnCode, value, StringComparison.Ordinal))
                {
                    _returnCode = value;
                    OnPropertyChanged(nameof(return_code));
                }
            }
        }

        public string return_message
        {
            get
            {
                return _returnMessage;
            }

            set
            {
                if (!string.Equals(_returnMessage, value, StringComparison.Ordinal))
                {
                    _returnMessage = value;
                    OnPropertyChanged(nameof(return_message));
                }
            }
        }

        public string score
        {
            get
            {
                return _score;
            }

            set
            {
                // For example, changing "80" to "80.0" notifies even if both denote the same
                // score, because the comparison is on characters, not on numbers.
                if (!string.Equals(_score, value, StringComparison.Ordinal))
                {
                    _score = value;
                    OnPropertyChanged(nameof(score));
                }
            }
        }
    }
}
