/*
 * Links a device, identified by Hwid, to a user id, an email and a DeviceAppVersion string, with
 * change notification inherited from BaseDomain.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities.Device
{
    public class PushNotificationDevice : BaseDomain
    {
        private string _hwid;
        private int _idUsuario;
        private string _email;
        private string _deviceAppVersion;
        public string Hwid
        {
            get => _hwid;
            set
            {
                // Ordinal equality makes Hwid matching case-sensitive: "ABC" replacing "abc" is a
                // change and notifies.
                if (string.Equals(_hwid, value, StringComparison.Ordinal))
                {
                    return;
                }
                _hwid = value;
                OnPropertyChanged(nameof(Hwid));
            }
        }

        public int IdUsuario
        {
            get => _idUsuario;
            set
            {
                // IdUsuario starts at 0; assigning 0 to a fresh instance raises nothing.
                if (_idUsuario == value)
                {
                    return;
                }
                _idUsuario = value;
                OnPropertyChanged(nameof(IdUsuario));
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                // Email is compared ordinally too, so a differently cased address is stored and
                // notified as new; no format check is made.
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }
                _email = value;
                OnPropertyChanged(nameof(Email));
            }
        }

        public string DeviceAppVersion
        {
            get => _deviceAppVersion;
            set
            {
                if (string.Equals(_deviceAppVersion, value, StringComparison.Ordinal))
                {
                    return;
                }
                _deviceAppVersion = value;
                OnPropertyChanged(nameof(DeviceAppVersion));
            }
        }
    }
}
