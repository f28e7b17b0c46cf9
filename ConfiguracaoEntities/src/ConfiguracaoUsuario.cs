/*
 * Per-user notification and stock toggles, each a nullable bool, so a setting can be true, false
 * or null. Setters store the value and notify through the inherited OnPropertyChanged only when it
 * actually changes.
 */
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities
{
    public class ConfiguracaoUsuario : BaseDomain
    {
        /// <summary>
        /// All four start null.
        /// </summary>
        private bool? _sMS;
        private bool? _email;
        private bool? _pushNotificacao;
        private bool? _habilitarManutencaoEstoque;

        public bool? SMS
        {
            get => _sMS;
            set
            {
                // Nullable comparison: null == null is equal and skips, but false over null counts
                // as a change and notifies, so first setting a value or clearing it back to null
                // raises a notification.
                if (_sMS == value)
                {
                    return;
                }
                _sMS = value;
                OnPropertyChanged(nameof(SMS));
            }
        }
        public bool? Email
        {
            get => _email;
            set
            {
                if (_email == value)
                {
                    return;
                }
                _email = value;
                OnPropertyChanged(nameof(Email));
            }
        }

        public bool? PushNotificacao
        {
            get => _pushNotificacao;
            set
            {
                if (_pushNotificacao == value)
                {
                    return;
                }
                _pushNotificacao = value;
                OnPropertyChanged(nameof(PushNotificacao));
            }
        }

        public bool? HabilitarManutencaoEstoque
        {
            get => _habilitarManutencaoEstoque;
            set
            {
                if (_habilitarManutencaoEstoque == value)
                {
                    return;
                }
                _habilitarManutencaoEstoque = value;
                OnPropertyChanged(nameof(HabilitarManutencaoEstoque));
            }
        }
    }
}
