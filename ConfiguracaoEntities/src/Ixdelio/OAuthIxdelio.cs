/*
 * Holds two string parameters, parametro1 and parametro2, with change notification from
 * BaseDomain. Each setter skips when the new string is ordinally equal, and otherwise stores it
 * and calls OnPropertyChanged with the lowercase property name.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities.Ixdelio
{
    public class OAuthIxdelio : BaseDomain
    {
        private string _parametro1;
        private string _parametro2;
        public string parametro1
        {
            get => _parametro1;
            set
            {
                if (string.Equals(_parametro1, value, StringComparison.Ordinal))
                {
                    return;
                }
                _parametro1 = value;
                // nameof yields "parametro1" exactly as declared, in lowercase.
                OnPropertyChanged(nameof(parametro1));
            }
        }

        public string parametro2
        {
            get => _parametro2;
            set
            {
                if (string.Equals(_parametro2, value, StringComparison.Ordinal))
                {
                    return;
                }
                _parametro2 = value;
                OnPropertyChanged(nameof(parametro2));
            }
        }
    }
}
