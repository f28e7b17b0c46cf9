/*
 * Holds six values describing one status entry: three int ids, a timestamp and two texts. Each
 * setter returns early when the incoming value equals the stored one. Otherwise it stores the
 * value and calls OnPropertyChanged with the property name as a string literal, which must be kept
 * in step with the property name by hand.
 */
using SyraBex.Core.Domain;
using System;

namespace PedidoEntities
{
    public class PedidoStatus : BaseDomain
    {
        private int _idPedidoStatus;
        private int _idPedido;
        private int _idStatusPedido;
        private DateTime _dataHora;
        private string _descricaoStatus;
        private string _observacao;

        public int IdPedidoStatus
        {
            get { return _idPedidoStatus; }
            set
            {
                if (this._idPedidoStatus == value) return;
                _idPedidoStatus = value;
                this.OnPropertyChanged("IdPedidoStatus");
            }
        }

        public int IdPedido
        {
            get { return this._idPedido; }
            set
            {
                if (this._idPedido == value) return;
                this._idPedido = value;
                this.OnPropertyChanged("IdPedido");
            }
        }

        public int IdStatusPedido
        {
            get { return this._idStatusPedido; }
            set
            {
                if (this._idStatusPedido == value) return;
                this._idStatusPedido = value;
                this.OnPropertyChanged("IdStatusPedido");
            }
        }

        public DateTime DataHora
        {
            get { return this._dataHora; }
            set
            {
                // DateTime == compares ticks and ignores Kind. Assigning a Utc value with the same
                // ticks as a stored Local value is therefore skipped, and the Local Kind stays.
                if (this._dataHora == value) return;
                this._dataHora = value;
                this.OnPropertyChanged("DataHora");
            }
        }

        public string DescricaoStatus
        {
            get { return this._descricaoStatus; }
            set
            {
                // String == is ordinal and case-sensitive; null and "" differ, so assigning either
                // over the other notifies.
                if (this._descricaoStatus == value) return;
                this._descricaoStatus = value;
                this.OnPropertyChanged("DescricaoStatus");
            }
        }

        public string Observacao
        {
            get { return this._observacao; }
            set
            {
                if (this._observacao == value) return;
                this._observacao = value;
                this.OnPropertyChanged("Observacao");
            }
        }
    }
}
