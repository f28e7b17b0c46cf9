/*
 * Holds an authentication type string and a nested RequestTheedSecure object. Each setter compares
 * the incoming value with the stored one, and only when they differ does it store the value and
 * call the inherited OnPropertyChanged with the property's own name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestAuthentication : BaseDomain
    {
        private string typeField;

        private RequestTheedSecure threed_secureField;

        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                if (string.Equals(this.typeField, value, System.StringComparison.Ordinal))
                    return;

                this.typeField = value;
                OnPropertyChanged("type");
            }
        }

        public RequestTheedSecure threed_secure
        {
            get
            {
                return this.threed_secureField;
            }
            set
            {
                // object.Equals defers to the nested type's Equals. Changing fields inside the
                // held object does not go through this setter, so it raises nothing here.
                if (object.Equals(this.threed_secureField, value))
                    return;

                this.threed_secureField = value;
                OnPropertyChanged("threed_secure");
            }
        }
    }
}
