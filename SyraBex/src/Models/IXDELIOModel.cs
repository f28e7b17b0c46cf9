/*
 * Maps JSON payloads from a remote service onto three bindable models through Newtonsoft.Json
 * attributes: a client with public id, name and uri, a response that wraps such a client under the
 * "item" key next to its own uri, and a service authorization record. Every property setter
 * follows one pattern: it returns early when the new value equals the stored one, otherwise it
 * stores the value and passes the property name to OnPropertyChanged from BaseDomain, so
 * deserializing or assigning an identical value raises no notification.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{

    public class IXDELIOClient : BaseDomain
    {
        string _publicId;
        string _name;
        string _uri;
        
        [JsonProperty("publicId")]
        public string PublicId
        {
            get => _publicId;
            set
            {
                // string.Equals on two strings is an ordinal, case-sensitive comparison in which
                // two nulls are equal, so setting null over null or "Abc" over "Abc" raises
                // nothing, while "abc" over "Abc" does.
                if (string.Equals(_publicId, value)) return;
                _publicId = value;
                OnPropertyChanged(nameof(PublicId));
            }
        }

        [JsonProperty("name")]
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value)) return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        [JsonProperty("uri")]
        public string Uri
        {
            get => _uri;
            set
            {
                if (string.Equals(_uri, value)) return;
                _uri = value;
                OnPropertyChanged(nameof(Uri));
            }
        }
    }

    public class IXDELIOClientResponse : BaseDomain
    {
        /// <summary>
        /// The backing fields are separate from the client's own Uri, so the response's "uri" and
        /// the nested item's "uri" are held independently.
        /// </summary>
        IXDELIOClient _Client;
        string _Uri;

        [JsonProperty("item")]
        public IXDELIOClient Client
        {
            get => _Client;
            set
            {
                // Uses Equals, which compares references unless IXDELIOClient overrides it, so a newly
                // deserialized client always raises a change.
                if (Equals(_Client, value)) return;
                _Client = value;
                OnPropertyChanged(nameof(Client));
            }
        }

        [JsonProperty("uri")]
        public string Uri
        {
            get => _Uri;
            set
            {
                if (string.Equals(_Uri, value)) return;
                _Uri = value;
                OnPropertyChanged(nameof(Uri));
            }
        }
    }
    
    public class IXDELIOServiceAuthorizationResponse : BaseDomain
    {
        /// <summary>
        /// All four fields are value types, so the guards below compare with ==, and a freshly
        /// constructed instance starts at 0, false and the default Status.
        /// </summary>
        long _Id;
        AuthorizationStatus _Status;
        long _IdtOperation;
        bool _Inheritable;

        [JsonProperty("id")]
        public long Id
        {
            get => _Id;
            set
            {
                if (_Id == value) return;
                _Id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        [JsonProperty("status")]
        public AuthorizationStatus Status
        {
            get => _Status;
            set
            {
                // Enum comparison is by underlying value, so a status that parses to the value
                // already held produces no change notification.
                if (_Status == value) return;
                _Status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        [JsonProperty("idtOperation")]
        public long IdtOperation
        {
            get => _IdtOperation;
            set
            {
                if (_IdtOperation == value) return;
                _IdtOperation = value;
                OnPropertyChanged(nameof(IdtOperation));
            }
        }

        [JsonProperty("inheritable")]
        public bool Inheritable
        {
            get => _Inheritable;
            set
            {
                if (_Inheritable == value) return;
                _Inheritable = value;
                OnPropertyChanged(nameof(Inheritable));
            }
        }

    }
}
