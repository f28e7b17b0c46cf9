/*
 * Holds one record as a flat set of mutable properties, each backed by a private field, and
 * reports changes through the OnPropertyChanged method inherited from BaseDomain. Every setter
 * takes the same three steps. It compares the incoming value with the stored one and returns at
 * once if they match; otherwise it stores the value and then calls OnPropertyChanged with no
 * arguments. A listener is therefore told only about real changes, and when it is told, the getter
 * already returns the new value. The equality test depends on the field's type: ints and bools use
 * ==, strings use ordinal comparison, and the object field and the DateTimes use Equals.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.DeliveryCenter
{
    /// <summary>
    /// No field is given an initial value here, so each starts at the C# default: 0 for ints, false
    /// for bools, null for strings and isOpen, and DateTime.MinValue for both timestamps. Assigning
    /// those same values to a fresh instance returns early and notifies nobody.
    /// </summary>
    public class RestaurantDeliveryCenter : BaseDomain
    {
        private int _id;
        public int id
        {
            get => _id;
            set
            {
                // Integer fields compare with ==, so assigning 5 to an id that already holds 5
                // returns before OnPropertyChanged, while changing 5 to 6 stores 6 and notifies
                // once.
                if (_id == value) return;
                // Storing before notifying matters: a handler that reads id back during the
                // notification sees the new value, not the old one.
                _id = value;
                OnPropertyChanged();
            }
        }

        private string _name;
        public string name
        {
            get => _name;
            set
            {
                // Ordinal comparison is exact and case-sensitive with no trimming. Changing "abc"
                // to "ABC" or to "abc " counts as a change and notifies, and so does null to "",
                // since only two nulls or two identical character sequences compare equal.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged();
            }
        }

        private string _cnpj;
        public string cnpj
        {
            get => _cnpj;
            set
            {
                if (string.Equals(_cnpj, value, StringComparison.Ordinal)) return;
                _cnpj = value;
                OnPropertyChanged();
            }
        }

        private string _email;
        public string email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                OnPropertyChanged();
            }
        }

        private string _phone;
        public string phone
        {
            get => _phone;
            set
            {
                if (string.Equals(_phone, value, StringComparison.Ordinal)) return;
                _phone = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The int is stored as given; nothing here checks it against any other record.
        /// </summary>
        private int _operationCenterId;
        public int operationCenterId
        {
            get => _operationCenterId;
            set
            {
                if (_operationCenterId == value) return;
                _operationCenterId = value;
                OnPropertyChanged();
            }
        }

        private string _menuUrl;
        public string menuUrl
        {
            get => _menuUrl;
            set
            {
                if (string.Equals(_menuUrl, value, StringComparison.Ordinal)) return;
                _menuUrl = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// No lower bound is enforced on this int, so a zero or negative value is stored and
        /// notified like any other.
        /// </summary>
        private int _averageTimeCooking;
        public int averageTimeCooking
        {
            get => _averageTimeCooking;
            set
            {
                if (_averageTimeCooking == value) return;
                _averageTimeCooking = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// isOpen is typed object, so it can hold a boxed bool, a number, a string or null, and
        /// readers must cast it to use it.
        /// </summary>
        private object _isOpen;
        public object isOpen
        {
            get => _isOpen;
            set
            {
                // The static Equals(object, object) returns true for two nulls or the same
                // reference and otherwise calls the stored value's Equals. A new boxed true over a
                // boxed true is therefore no change, but true over the string "true", or a boxed
                // 1L over a boxed 1, counts as a change because the types differ.
                if (Equals(_isOpen, value)) return;
                _isOpen = value;
                OnPropertyChanged();
            }
        }

        private int _ifoodProfileType;
        public int ifoodProfileType
        {
            get => _ifoodProfileType;
            set
            {
                if (_ifoodProfileType == value) return;
                _ifoodProfileType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kept as strings, so leading zeros such as "0012" survive, and "0012" versus "12" counts
        /// as a change under the ordinal test.
        /// </summary>
        private string _bank;
        public string bank
        {
            get => _bank;
            set
            {
                if (string.Equals(_bank, value, StringComparison.Ordinal)) return;
                _bank = value;
                OnPropertyChanged();
            }
        }

        private string _agency;
        public string agency
        {
            get => _agency;
            set
            {
                if (string.Equals(_agency, value, StringComparison.Ordinal)) return;
                _agency = value;
                OnPropertyChanged();
            }
        }

        private string _account;
        public string account
        {
            get => _account;
            set
            {
                if (string.Equals(_account, value, StringComparison.Ordinal)) return;
                _account = value;
                OnPropertyChanged();
            }
        }

        private string _socialName;
        public string socialName
        {
            get => _socialName;
            set
            {
                if (string.Equals(_socialName, value, StringComparison.Ordinal)) return;
                _socialName = value;
                OnPropertyChanged();
            }
        }

        private int _segmentType;
        public int segmentType
        {
            get => _segmentType;
            set
            {
                if (_segmentType == value) return;
                _segmentType = value;
                OnPropertyChanged();
            }
        }

        private int _categoryType;
        public int categoryType
        {
            get => _categoryType;
            set
            {
                if (_categoryType == value) return;
                _categoryType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Because this is a string, its change test is textual: "5.0" to "5.00" notifies even if
        /// both are meant as the same amount.
        /// </summary>
        private string _costFreight;
        public string costFreight
        {
            get => _costFreight;
            set
            {
                if (string.Equals(_costFreight, value, StringComparison.Ordinal)) return;
                _costFreight = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Bools also use ==. With the default false, setting this to false on a new instance does
        /// nothing, and only the first assignment of true notifies.
        /// </summary>
        private bool _newContract;
        public bool newContract
        {
            get => _newContract;
            set
            {
                if (_newContract == value) return;
                _newContract = value;
                OnPropertyChanged();
            }
        }

        private bool _hasBilling;
        public bool hasBilling
        {
            get => _hasBilling;
            set
            {
                if (_hasBilling == value) return;
                _hasBilling = value;
                OnPropertyChanged();
            }
        }

        private bool _rotateOnReady;
        public bool rotateOnReady
        {
            get => _rotateOnReady;
            set
            {
                if (_rotateOnReady == value) return;
                _rotateOnReady = value;
                OnPropertyChanged();
            }
        }

        private bool _autoAccepeted;
        public bool autoAccepeted
        {
            get => _autoAccepeted;
            set
            {
                if (_autoAccepeted == value) return;
                _autoAccepeted = value;
                OnPropertyChanged();
            }
        }

        private bool _integratePdv;
        public bool integratePdv
        {
            get => _integratePdv;
            set
            {
                if (_integratePdv == value) return;
                _integratePdv = value;
                OnPropertyChanged();
            }
        }

        private bool _sendPwa;
        public bool sendPwa
        {
            get => _sendPwa;
            set
            {
                if (_sendPwa == value) return;
                _sendPwa = value;
                OnPropertyChanged();
            }
        }

        private bool _sendCancelWhats;
        public bool sendCancelWhats
        {
            get => _sendCancelWhats;
            set
            {
                if (_sendCancelWhats == value) return;
                _sendCancelWhats = value;
                OnPropertyChanged();
            }
        }

        private bool _sendSatisfactionSurvey;
        public bool sendSatisfactionSurvey
        {
            get => _sendSatisfactionSurvey;
            set
            {
                if (_sendSatisfactionSurvey == value) return;
                _sendSatisfactionSurvey = value;
                OnPropertyChanged();
            }
        }

        private string _country;
        public string country
        {
            get => _country;
            set
            {
                if (string.Equals(_country, value, StringComparison.Ordinal)) return;
                _country = value;
                OnPropertyChanged();
            }
        }

        private string _postalCode;
        public string postalCode
        {
            get => _postalCode;
            set
            {
                if (string.Equals(_postalCode, value, StringComparison.Ordinal)) return;
                _postalCode = value;
                OnPropertyChanged();
            }
        }

        private string _state;
        public string state
        {
            get => _state;
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal)) return;
                _state = value;
                OnPropertyChanged();
            }
        }

        private string _district;
        public string district
        {
            get => _district;
            set
            {
                if (string.Equals(_district, value, StringComparison.Ordinal)) return;
                _district = value;
                OnPropertyChanged();
            }
        }

        private string _city;
        public string city
        {
            get => _city;
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal)) return;
                _city = value;
                OnPropertyChanged();
            }
        }

        private string _street;
        public string street
        {
            get => _street;
            set
            {
                if (string.Equals(_street, value, StringComparison.Ordinal)) return;
                _street = value;
                OnPropertyChanged();
            }
        }

        private string _number;
        public string number
        {
            get => _number;
            set
            {
                if (string.Equals(_number, value, StringComparison.Ordinal)) return;
                _number = value;
                OnPropertyChanged();
            }
        }

        private string _complement;
        public string complement
        {
            get => _complement;
            set
            {
                if (string.Equals(_complement, value, StringComparison.Ordinal)) return;
                _complement = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// sysStatus and updateById are plain ints with no range checks, so any value, including a
        /// negative one, is stored and notified if it differs.
        /// </summary>
        private int _sysStatus;
        public int sysStatus
        {
            get => _sysStatus;
            set
            {
                if (_sysStatus == value) return;
                _sysStatus = value;
                OnPropertyChanged();
            }
        }

        private int _updateById;
        public int updateById
        {
            get => _updateById;
            set
            {
                if (_updateById == value) return;
                _updateById = value;
                OnPropertyChanged();
            }
        }

        private DateTime _createdAt;
        public DateTime createdAt
        {
            get => _createdAt;
            set
            {
                // DateTime.Equals compares only the tick count and ignores Kind. Replacing a Local
                // value with a Utc value that has the same ticks is treated as no change: the old
                // Kind is kept and nothing is raised.
                if (DateTime.Equals(_createdAt, value)) return;
                _createdAt = value;
                OnPropertyChanged();
            }
        }

        private DateTime _updatedAt;
        public DateTime updatedAt
        {
            get => _updatedAt;
            set
            {
                // No other setter in this class touches updatedAt, so it moves only when a caller
                // assigns it.
                if (DateTime.Equals(_updatedAt, value)) return;
                _updatedAt = value;
                OnPropertyChanged();
            }
        }
    }
}
