/*
 * Two change-notifying models for webhook payloads, each holding an account of type
 * AccountWebhookMundiPagg and data of type ResponseMundiPagg. ResponseWebhookMundiPagg adds
 * delivery details: target url, status, attempt count, last attempt time and the recorded response
 * status and raw body. WebhookMundiPagg carries only id, account, type, creation time and data.
 * Both use the same setter pattern as the other models: write the backing field and call
 * OnPropertyChanged only when the value differs.
 */
using Newtonsoft.Json;
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    /// <summary>
    /// Payload wrapper that records both the event and the delivery attempt. Of its properties,
    /// only _event has an explicit JSON name, and the others are matched by their own snake_case
    /// names.
    /// </summary>
    public class ResponseWebhookMundiPagg : BaseDomain
    {
        private string _id;
        private string _url;
        private string __event;
        /// <summary>
        /// Double underscore because the property itself is named _event, so the field needs a
        /// distinct name.
        /// </summary>
        private string _status;
        /// <summary>
        /// Stored as a string rather than a number, so "3" and "03" count as different values and
        /// no arithmetic is possible without parsing.
        /// </summary>
        private string _attempts;
        private DateTime _lastAttempt;
        private DateTime _createdAt;
        /// <summary>
        /// 0 until assigned, which cannot be distinguished from an explicit 0.
        /// </summary>
        private int _responseStatus;
        private string _responseRaw;
        private AccountWebhookMundiPagg _account;
        private ResponseMundiPagg _data;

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

        /// <summary>
        /// event is a C# keyword, so the property cannot simply be named event without the @
        /// prefix. The attribute makes Newtonsoft.Json read and write it under the JSON key
        /// "event".
        /// </summary>
        [JsonProperty("event")]
        public string _event
        {
            get
            {
                return __event;
            }

            set
            {
                if (!string.Equals(__event, value, StringComparison.Ordinal))
                {
                    __event = value;
                    // Listeners receive "_event", the C# name, not the JSON key "event", so name
                    // filters must use the C# name.
                    OnPropertyChanged(nameof(_event));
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

        public string attempts
        {
            get
            {
                return _attempts;
            }

            set
            {
                if (!string.Equals(_attempts, value, StringComparison.Ordinal))
                {
                    _attempts = value;
                    OnPropertyChanged(nameof(attempts));
                }
            }
        }

        public DateTime last_attempt
        {
            get
            {
                return _lastAttempt;
            }

            set
            {
                // DateTime.Equals compares ticks and ignores Kind, so re-reading the same instant
                // with a different Kind raises no notification.
                if (!DateTime.Equals(_lastAttempt, value))
                {
                    _lastAttempt = value;
                    OnPropertyChanged(nameof(last_attempt));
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
                if (!DateTime.Equals(_createdAt, value))
                {
                    _createdAt = value;
                    OnPropertyChanged(nameof(created_at));
                }
            }
        }

        public int response_status
        {
            get
            {
                return _responseStatus;
            }

            set
            {
                if (_responseStatus != value)
                {
                    _responseStatus = value;
                    OnPropertyChanged(nameof(response_status));
                }
            }
        }

        public string response_raw
        {
            get
            {
                return _responseRaw;
            }

            set
            {
                if (!string.Equals(_responseRaw, value, StringComparison.Ordinal))
                {
                    _responseRaw = value;
                    OnPropertyChanged(nameof(response_raw));
                }
            }
        }

        public AccountWebhookMundiPagg account
        {
            get
            {
                return _account;
            }

            set
            {
                if (!object.Equals(_account, value))
                {
                    _account = value;
                    OnPropertyChanged(nameof(account));
                }
            }
        }

        public ResponseMundiPagg data
        {
            get
            {
                return _data;
            }

            set
            {
                // A new data object notifies even when its contents match, unless its Equals is
                // overridden. Edits inside the existing object do not notify here.
                if (!object.Equals(_data, value))
                {
                    _data = value;
                    OnPropertyChanged(nameof(data));
                }
            }
        }
    }

    /// <summary>
    /// Smaller webhook shape. It uses type in place of event and has no delivery fields, but shares
    /// the account and data types with ResponseWebhookMundiPagg, so code reading the data can be
    /// the same for both.
    /// </summary>
    public class WebhookMundiPagg : BaseDomain
    {
        private string _id;
        private AccountWebhookMundiPagg _account;
        /// <summary>
        /// Has no JsonProperty attribute, so under Newtonsoft.Json's default naming it maps to the
        /// key "type".
        /// </summary>
        private string _type;
        private DateTime _createdAt;
        private ResponseMundiPagg _data;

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

        public AccountWebhookMundiPagg account
        {
            get
            {
                return _account;
            }

            set
            {
                if (!object.Equals(_account, value))
                {
                    _account = value;
                    OnPropertyChanged(nameof(account));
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
                if (!DateTime.Equals(_createdAt, value))
                {
                    _createdAt = value;
                    OnPropertyChanged(nameof(created_at));
                }
            }
        }

        public ResponseMundiPagg data
        {
            get
            {
                return _data;
            }

            set
            {
                if (!object.Equals(_data, value))
                {
                    _data = value;
                    OnPropertyChanged(nameof(data));
                }
            }
        }
    }
}
