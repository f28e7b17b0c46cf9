/*
 * Partner type with an id, Nome and Fluxo, built on BaseDomain; ConfiguracaoParceiro holds a
 * reference to it. Each setter stores the value and calls OnPropertyChanged only when it changes,
 * using ordinal comparison for the strings.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities
{
    public class ParceiroTipo : BaseDomain
    {
        private int _idParceiroTipo;
        private string _nome;
        private string _fluxo;
        public int IdParceiroTipo
        {
            get => _idParceiroTipo;
            set
            {
                // IdParceiroTipo starts at 0; assigning 0 first raises nothing.
                if (_idParceiroTipo == value)
                {
                    return;
                }
                _idParceiroTipo = value;
                OnPropertyChanged(nameof(IdParceiroTipo));
            }
        }

        public string Nome
        {
            get => _nome;
            set
            {
                if (string.Equals(_nome, value, StringComparison.Ordinal))
                {
                    return;
                }
                _nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        public string Fluxo
        {
            get => _fluxo;
            set
            {
                // Ordinal comparison treats "A" and "a" as different, so a change in case alone
                // notifies.
                if (string.Equals(_fluxo, value, StringComparison.Ordinal))
                {
                    return;
                }
                _fluxo = value;
                OnPropertyChanged(nameof(Fluxo));
            }
        }
    }
}
