/*
 * Holds one named setting for a MultiPagamento entry, linked through IdMultiPagamento, with the
 * setting's Nome, Valor and Tipo as strings plus two timestamps. Valor stays a string whatever
 * Tipo holds, because this class converts nothing. Every setter skips equal values; otherwise it
 * stores the value and passes its name to OnPropertyChanged inherited from BaseDomain.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MultiPagamento
{
    public class ConfiguracoesMultiPagamento : BaseDomain
    {
        #region [ Campos ]
        private int _IdConfiguracoesMultiPagamento;
        private string _Nome;
        private string _Valor;
        private int _IdMultiPagamento;
        /// <summary>
        /// Non-nullable, unlike the dates in GatewayMercadoPago, so an unset instance reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _DataCadastro;
        private DateTime _DataAlteracao;
        private string _Tipo;
        #endregion
        #region [ Propriedade de MultiPagamento  ]
        public int IdConfiguracoesMultiPagamento
        {
            get { return _IdConfiguracoesMultiPagamento; }
            set
            {
                if (_IdConfiguracoesMultiPagamento == value)
                    return;
                _IdConfiguracoesMultiPagamento = value;
                OnPropertyChanged(nameof(IdConfiguracoesMultiPagamento));
            }
        }
        public string Nome
        {
            get { return _Nome; }
            set
            {
                if (_Nome == value)
                    return;
                _Nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }
        public string Valor
        {
            get { return _Valor; }
            set
            {
                if (_Valor == value)
                    return;
                _Valor = value;
                OnPropertyChanged(nameof(Valor));
            }
        }
        public int IdMultiPagamento
        {
            get { return _IdMultiPagamento; }
            set
            {
                if (_IdMultiPagamento == value)
                    return;
                _IdMultiPagamento = value;
                OnPropertyChanged(nameof(IdMultiPagamento));
            }
        }
        public DateTime DataCadastro
        {
            get { return _DataCadastro; }
            set
            {
                // DateTime == compares ticks and ignores Kind. A UTC value and a local value with
                // equal ticks count as the same, so no change is stored or notified.
                if (_DataCadastro == value)
                    return;
                _DataCadastro = value;
                OnPropertyChanged(nameof(DataCadastro));
            }
        }
        public DateTime DataAlteracao
        {
            get { return _DataAlteracao; }
            set
            {
                if (_DataAlteracao == value)
                    return;
                _DataAlteracao = value;
                OnPropertyChanged(nameof(DataAlteracao));
            }
        }
        public string Tipo
        {
            get { return _Tipo; }
            set
            {
                if (_Tipo == value)
                    return;
                _Tipo = value;
                OnPropertyChanged(nameof(Tipo));
            }
        }
        #endregion
    }
}
