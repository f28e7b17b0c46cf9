/*
 * Describes one freight quote: id, name, price, delivery time, freight type code, average volume,
 * total weight, carrier, hub ids and method. Every setter returns early when the new value equals
 * the stored one, and otherwise stores it and calls OnPropertyChanged with the property name. No
 * field depends on another, so they can be filled in any order.
 */
using System;
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class FreteExterno : BaseDomain
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged("Id");
            }
        }

        private string _nome;
        public string Nome
        {
            get { return _nome; }
            set
            {
                if (string.Equals(_nome, value))
                    return;

                _nome = value;
                OnPropertyChanged("Nome");
            }
        }

        private decimal _valor;
        public decimal Valor
        {
            get { return _valor; }
            set
            {
                // Numeric decimal equality: 15.5m replaced by 15.50m counts as no change and
                // raises nothing.
                if (decimal.Equals(_valor, value))
                    return;

                _valor = value;
                OnPropertyChanged("Valor");
            }
        }

        private int _prazo;
        public int Prazo
        {
            get { return _prazo; }
            set
            {
                // Any int is accepted, including zero or negative; no unit is defined in this
                // class.
                if (_prazo == value)
                    return;

                _prazo = value;
                OnPropertyChanged("Prazo");
            }
        }

        private int _tipoFrete;
        /// <summary>
        /// A plain int rather than the TipoFrete type used by ConsolidacaoExtratoPedido, so any
        /// integer is accepted here without range checks.
        /// </summary>
        public int TipoFrete
        {
            get { return _tipoFrete; }
            set
            {
                if (_tipoFrete == value)
                    return;

                _tipoFrete = value;
                OnPropertyChanged("TipoFrete");
            }
        }

        private decimal _volumeMedio;
        public decimal VolumeMedio
        {
            get { return _volumeMedio; }
            set
            {
                if (decimal.Equals(_volumeMedio, value))
                    return;

                _volumeMedio = value;
                OnPropertyChanged("VolumeMedio");
            }
        }

        private decimal _pesoTotal;
        public decimal PesoTotal
        {
            get { return _pesoTotal; }
            set
            {
                if (decimal.Equals(_pesoTotal, value))
                    return;

                _pesoTotal = value;
                OnPropertyChanged("PesoTotal");
            }
        }

        private string _transportadora;
        public string Transportadora
        {
            get { return _transportadora; }
            set
            {
                if (string.Equals(_transportadora, value))
                    return;

                _transportadora = value;
                OnPropertyChanged("Transportadora");
            }
        }

        private int? _idHubFrete;
        public int? IdHubFrete
        {
            get { return _idHubFrete; }
            set
            {
                // Nullable.Equals treats two nulls as equal, so clearing an already empty value
                // raises nothing, while null to 0 notifies.
                if (Nullable.Equals(_idHubFrete, value))
                    return;

                _idHubFrete = value;
                OnPropertyChanged("IdHubFrete");
            }
        }

        private string _idCotacaoHub;
        /// <summary>
        /// Stored as text, independently of the numeric IdHubFrete; setting one never updates the
        /// other.
        /// </summary>
        public string IdCotacaoHub
        {
            get { return _idCotacaoHub; }
            set
            {
                if (string.Equals(_idCotacaoHub, value))
                    return;

                _idCotacaoHub = value;
                OnPropertyChanged("IdCotacaoHub");
            }
        }

        private string _metodo;
        public string Metodo
        {
            get { return _metodo; }
            set
            {
                if (string.Equals(_metodo, value))
                    return;

                _metodo = value;
                OnPropertyChanged("Metodo");
            }
        }
    }
}
