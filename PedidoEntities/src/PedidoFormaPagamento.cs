/*
 * Holds two id/text pairs plus a Nome. Each setter skips unchanged values and otherwise stores the
 * value and calls OnPropertyChanged with a nameof-derived name, so renaming a property keeps the
 * reported name in step.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class PedidoFormaPagamento : BaseDomain
    {
        private int _idMultiPagamento;
        private string _multiPagamento;
        private int _idFormaPagamento;
        private string _formaPagamento;
        private string _nome;

        public int IdMultiPagamento
        {
            get => _idMultiPagamento;
            set
            {
                // Int fields start at 0, so assigning 0 to a fresh instance makes no
                // OnPropertyChanged call.
                if (_idMultiPagamento == value) return;
                _idMultiPagamento = value;
                OnPropertyChanged(nameof(IdMultiPagamento));
            }
        }

        public string MultiPagamento
        {
            get => _multiPagamento;
            set
            {
                // Static string.Equals with Ordinal handles nulls on either side. Null over null
                // is equal and skips; null over "" differs and notifies. Case differences such as
                // "Cartao" versus "cartao" count as changes.
                if (string.Equals(_multiPagamento, value, StringComparison.Ordinal)) return;
                _multiPagamento = value;
                OnPropertyChanged(nameof(MultiPagamento));
            }
        }

        public int IdFormaPagamento
        {
            get => _idFormaPagamento;
            set
            {
                if (_idFormaPagamento == value) return;
                _idFormaPagamento = value;
                OnPropertyChanged(nameof(IdFormaPagamento));
            }
        }

        public string FormaPagamento
        {
            get => _formaPagamento;
            set
            {
                if (string.Equals(_formaPagamento, value, StringComparison.Ordinal)) return;
                _formaPagamento = value;
                OnPropertyChanged(nameof(FormaPagamento));
            }
        }

        public string Nome
        {
            get => _nome;
            set
            {
                if (string.Equals(_nome, value, StringComparison.Ordinal)) return;
                _nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }
    }
}
