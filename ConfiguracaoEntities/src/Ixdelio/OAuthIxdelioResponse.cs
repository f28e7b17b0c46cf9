/*
 * Wraps a single Retorno string with change notification; the setter stores and notifies only when
 * the value differs by ordinal comparison.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities.Ixdelio
{
    public class OAuthIxdelioResponse : BaseDomain
    {
        private string _retorno;
        public string Retorno
        {
            get => _retorno;
            set
            {
                if (string.Equals(_retorno, value, StringComparison.Ordinal))
                {
                    return;
                }
                _retorno = value;
                OnPropertyChanged(nameof(Retorno));
            }
        }
    }
}
