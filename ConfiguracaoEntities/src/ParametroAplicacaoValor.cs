/*
 * Holds one application parameter value for a partner, together with a ForcarAtualizacao flag and
 * Titulo, SubTitulo, Melhorias and UrlApp strings. It extends BaseDomain, and every setter
 * compares the new value with its backing field and returns early when they are equal. Otherwise
 * it assigns first and then calls OnPropertyChanged with the property name, so listeners see the
 * new value. Strings use ordinal equality, DataCadastro uses DateTime equality, and the ints and
 * the bool use ==. Nothing is validated.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities
{
    public class ParametroAplicacaoValor : BaseDomain
    {
        /// <summary>
        /// Fields start at defaults: ids 0, ForcarAtualizacao false, strings null and DataCadastro
        /// DateTime.MinValue.
        /// </summary>
        private int _idParceiro;
        private int _idParametroAplicacaoValor;
        private int _idParametroAplicacao;
        private string _valor;
        private DateTime _dataCadastro;
        private bool _forcarAtualizacao;
        private string _titulo;
        private string _subTitulo;
        private string _melhorias;
        private string _urlApp;
        public int IdParceiro
        {
            get => _idParceiro;
            set
            {
                // Setting IdParceiro to 3 when it already holds 3 returns here; going from 3 to 4
                // stores the value and notifies once.
                if (_idParceiro == value)
                {
                    return;
                }
                _idParceiro = value;
                OnPropertyChanged(nameof(IdParceiro));
            }
        }

        public int IdParametroAplicacaoValor
        {
            get => _idParametroAplicacaoValor;
            set
            {
                if (_idParametroAplicacaoValor == value)
                {
                    return;
                }
                _idParametroAplicacaoValor = value;
                OnPropertyChanged(nameof(IdParametroAplicacaoValor));
            }
        }

        public int IdParametroAplicacao
        {
            get => _idParametroAplicacao;
            set
            {
                if (_idParametroAplicacao == value)
                {
                    return;
                }
                _idParametroAplicacao = value;
                OnPropertyChanged(nameof(IdParametroAplicacao));
            }
        }

        public string Valor
        {
            get => _valor;
            set
            {
                // Valor is compared ordinally, so "True" over "true" counts as a change; null and
                // "" also differ.
                if (string.Equals(_valor, value, StringComparison.Ordinal))
                {
                    return;
                }
                _valor = value;
                OnPropertyChanged(nameof(Valor));
            }
        }

        public DateTime DataCadastro
        {
            get => _dataCadastro;
            set
            {
                // DateTime.Equals compares ticks and ignores Kind, so the same tick count with Utc
                // and with Local Kind is treated as unchanged and the old value, with its Kind, is
                // kept.
                if (DateTime.Equals(_dataCadastro, value))
                {
                    return;
                }
                _dataCadastro = value;
                OnPropertyChanged(nameof(DataCadastro));
            }
        }

        public bool ForcarAtualizacao
        {
            get => _forcarAtualizacao;
            set
            {
                // Only a flip of the flag notifies; assigning false to a fresh instance does
                // nothing.
                if (_forcarAtualizacao == value)
                {
                    return;
                }
                _forcarAtualizacao = value;
                OnPropertyChanged(nameof(ForcarAtualizacao));
            }
        }

        public string Titulo
        {
            get => _titulo;
            set
            {
                if (string.Equals(_titulo, value, StringComparison.Ordinal))
                {
                    return;
                }
                _titulo = value;
                OnPropertyChanged(nameof(Titulo));
            }
        }

        public string SubTitulo
        {
            get => _subTitulo;
            set
            {
                if (string.Equals(_subTitulo, value, StringComparison.Ordinal))
                {
                    return;
                }
                _subTitulo = value;
                OnPropertyChanged(nameof(SubTitulo));
            }
        }

        public string Melhorias
        {
            get => _melhorias;
            set
            {
                // Melhorias follows the same ordinal rule, so edits that add only whitespace or a
                // trailing space still notify.
                if (string.Equals(_melhorias, value, StringComparison.Ordinal))
                {
                    return;
                }
                _melhorias = value;
                OnPropertyChanged(nameof(Melhorias));
            }
        }

        /// <summary>
        /// Stored as given, with no URL format check.
        /// </summary>
        public string UrlApp
        {
            get => _urlApp;
            set
            {
                if (string.Equals(_urlApp, value, StringComparison.Ordinal))
                {
                    return;
                }
                _urlApp = value;
                OnPropertyChanged(nameof(UrlApp));
            }
        }
    }
}
