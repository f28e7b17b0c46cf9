/*
 * Holds one partner's settings as change-notifying properties on top of BaseDomain: ids, several
 * URL strings, push-related strings, two feature flags and a ParceiroTipo. Every setter follows
 * the same pattern: it compares the incoming value with the backing field and returns early when
 * they are equal. Otherwise it stores the value and then calls the inherited OnPropertyChanged
 * with the property's name. Because the field is written before that call, anything reacting to
 * the notification already reads the new value. No setter validates its input, so null strings are
 * stored as given.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities
{
    public class ConfiguracaoParceiro : BaseDomain
    {
        /// <summary>
        /// Backing fields start at their type defaults: 0 for ids, false for flags, and null for
        /// strings and for the ParceiroTipo reference, so a fresh instance reports those until set.
        /// </summary>
        private int _idConfiguracaoParceiro;
        private int _idParceiro;
        private string _urlBaseWeb;
        private string _pushIdApp;
        private string _pushHashApi;
        private bool _boletoAtivo;
        private string _urlBaseGestaoWeb;
        private bool _habilitarManutencaoEstoque;
        private string _urlFAQ;
        private string _urlAlteracaoSenha;
        private ParceiroTipo _parceiroTipo;
        public int IdConfiguracaoParceiro
        {
            get => _idConfiguracaoParceiro;
            set
            {
                // Assigning the value already held, for example 5 over 5, returns here and raises
                // no notification.
                if (_idConfiguracaoParceiro == value)
                {
                    return;
                }
                _idConfiguracaoParceiro = value;
                OnPropertyChanged(nameof(IdConfiguracaoParceiro));
            }
        }

        public int IdParceiro
        {
            get => _idParceiro;
            set
            {
                if (_idParceiro == value)
                {
                    return;
                }
                _idParceiro = value;
                OnPropertyChanged(nameof(IdParceiro));
            }
        }

        public string UrlBaseWeb
        {
            get => _urlBaseWeb;
            set
            {
                if (string.Equals(_urlBaseWeb, value, StringComparison.Ordinal))
                {
                    return;
                }
                _urlBaseWeb = value;
                OnPropertyChanged(nameof(UrlBaseWeb));
            }
        }

        public string PushIdApp
        {
            get => _pushIdApp;
            set
            {
                if (string.Equals(_pushIdApp, value, StringComparison.Ordinal))
                {
                    return;
                }
                _pushIdApp = value;
                OnPropertyChanged(nameof(PushIdApp));
            }
        }

        public string PushHashApi
        {
            get => _pushHashApi;
            set
            {
                if (string.Equals(_pushHashApi, value, StringComparison.Ordinal))
                {
                    return;
                }
                _pushHashApi = value;
                OnPropertyChanged(nameof(PushHashApi));
            }
        }

        public bool BoletoAtivo
        {
            get => _boletoAtivo;
            set
            {
                // Only a real flip, false to true or true to false, notifies.
                if (_boletoAtivo == value)
                {
                    return;
                }
                _boletoAtivo = value;
                OnPropertyChanged(nameof(BoletoAtivo));
            }
        }

        public string UrlBaseGestaoWeb
        {
            get => _urlBaseGestaoWeb;
            set
            {
                if (string.Equals(_urlBaseGestaoWeb, value, StringComparison.Ordinal))
                {
                    return;
                }
                _urlBaseGestaoWeb = value;
                OnPropertyChanged(nameof(UrlBaseGestaoWeb));
            }
        }

        public bool HabilitarManutencaoEstoque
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

        public string UrlFAQ
        {
            get => _urlFAQ;
            set
            {
                if (string.Equals(_urlFAQ, value, StringComparison.Ordinal))
                {
                    return;
                }
                _urlFAQ = value;
                OnPropertyChanged(nameof(UrlFAQ));
            }
        }

        public string UrlAlteracaoSenha
        {
            get => _urlAlteracaoSenha;
            set
            {
                if (string.Equals(_urlAlteracaoSenha, value, StringComparison.Ordinal))
                {
                    return;
                }
                _urlAlteracaoSenha = value;
                OnPropertyChanged(nameof(UrlAlteracaoSenha));
            }
        }

        /// <summary>
        /// Holds the reference it is given; the setter does not copy the object, so later edits to
        /// that ParceiroTipo show through here.
        /// </summary>
        public ParceiroTipo ParceiroTipo
        {
            get => _parceiroTipo;
            set
            {
                // object.Equals skips the update when both are null or are the same instance;
                // otherwise it defers to the instance's Equals, so whether a different object with
                // equal fields notifies depends on that method.
                if (object.Equals(_parceiroTipo, value))
                {
                    return;
                }
                _parceiroTipo = value;
                OnPropertyChanged(nameof(ParceiroTipo));
            }
        }
    }
}
