/*
 * Log record with State, Code, Error and EntitySource strings plus a DataProcessamento time, each
 * a BaseDomain property whose setter calls OnPropertyChanged only when its value changes.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities.Ixdelio
{
    public class LogIxdelio : BaseDomain
    {
        private string _state;
        private string _code;
        private string _error;
        private string _entitySource;
        /// <summary>
        /// Starts at DateTime.MinValue; assigning that value to a fresh instance raises no
        /// notification.
        /// </summary>
        private DateTime _dataProcessamento;

        public string State
        {
            get => _state;
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal))
                {
                    return;
                }
                _state = value;
                OnPropertyChanged(nameof(State));
            }
        }

        public string Code
        {
            get => _code;
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }
                _code = value;
                OnPropertyChanged(nameof(Code));
            }
        }

        public string Error
        {
            get => _error;
            set
            {
                // Error uses ordinal comparison, where null and empty count as different, so
                // assigning "" after null notifies.
                if (string.Equals(_error, value, StringComparison.Ordinal))
                {
                    return;
                }
                _error = value;
                OnPropertyChanged(nameof(Error));
            }
        }

        public string EntitySource
        {
            get => _entitySource;
            set
            {
                if (string.Equals(_entitySource, value, StringComparison.Ordinal))
                {
                    return;
                }
                _entitySource = value;
                OnPropertyChanged(nameof(EntitySource));
            }
        }
        public DateTime DataProcessamento
        {
            get => _dataProcessamento;
            set
            {
                // The static DateTime.Equals compares ticks only and ignores Kind, so a UTC and a
                // local value with the same ticks count as equal and raise nothing.
                if (DateTime.Equals(_dataProcessamento, value))
                {
                    return;
                }
                _dataProcessamento = value;
                OnPropertyChanged(nameof(DataProcessamento));
            }
        }
    }
}
