/*
 * Holds one customer's identity, contact and address data as a flat set of properties built on
 * BaseDomain, each backed by its own private field. Every setter compares the incoming value with
 * the stored one and returns early when they match, so OnPropertyChanged is called with the
 * property's name only on a real change. No property depends on another, so they can be set in any
 * order, including to null.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class ClientePedidoCompleto : BaseDomain
    {
        private int _idCliente;
        public int IdCliente
        {
            get { return _idCliente; }
            set
            {
                // Plain int comparison: assigning 0 to a new instance, whose field already
                // defaults to 0, raises no notification.
                if (_idCliente == value)
                    return;

                _idCliente = value;
                OnPropertyChanged("IdCliente");
            }
        }

        private string _nomeCliente;
        public string NomeCliente
        {
            get { return _nomeCliente; }
            set
            {
                // The static string.Equals is ordinal and case-sensitive and treats two nulls as
                // equal, so changing "ana" to "Ana" notifies, while assigning null to a never-set
                // name does not.
                if (string.Equals(_nomeCliente, value))
                    return;

                _nomeCliente = value;
                OnPropertyChanged("NomeCliente");
            }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value))
                    return;

                _email = value;
                OnPropertyChanged("Email");
            }
        }

        private string _tipoPessoa;
        public string TipoPessoa
        {
            get { return _tipoPessoa; }
            set
            {
                if (string.Equals(_tipoPessoa, value))
                    return;

                _tipoPessoa = value;
                OnPropertyChanged("TipoPessoa");
            }
        }

        private string _cnpjCpf;
        /// <summary>
        /// Stores the text exactly as given; no formatting, length or digit check is done here.
        /// </summary>
        public string CNPJCPF
        {
            get { return _cnpjCpf; }
            set
            {
                if (string.Equals(_cnpjCpf, value))
                    return;

                _cnpjCpf = value;
                OnPropertyChanged("CNPJCPF");
            }
        }
        
        private DateTime? _dataNascimento;
        public DateTime? DataNascimento
        {
            get { return _dataNascimento; }
            set
            {
                // Nullable.Equals treats two nulls as equal and otherwise compares the dates, so
                // null to null is ignored but null to a date notifies.
                if (Nullable.Equals(_dataNascimento, value))
                    return;

                _dataNascimento = value;
                OnPropertyChanged("DataNascimento");
            }
        }

        private string _telefone;
        /// <summary>
        /// The property is TelefoneCliente while the field is _telefone; the notified name is a
        /// string literal, not nameof, so it must be kept in step with the property name by hand on
        /// any rename.
        /// </summary>
        public string TelefoneCliente
        {
            get { return _telefone; }
            set
            {
                if (string.Equals(_telefone, value))
                    return;

                _telefone = value;
                OnPropertyChanged("TelefoneCliente");
            }
        }

        private string _cep;
        /// <summary>
        /// Kept as a string, so leading zeros and any separators survive exactly as entered.
        /// </summary>
        public string CEP
        {
            get { return _cep; }
            set
            {
                if (string.Equals(_cep, value))
                    return;

                _cep = value;
                OnPropertyChanged("CEP");
            }
        }

        private string _endereco;
        public string Endereco
        {
            get { return _endereco; }
            set
            {
                if (string.Equals(_endereco, value))
                    return;

                _endereco = value;
                OnPropertyChanged("Endereco");
            }
        }

        private string _numero;
        /// <summary>
        /// A string rather than a number, so values containing letters are stored as-is.
        /// </summary>
        public string Numero
        {
            get { return _numero; }
            set
            {
                if (string.Equals(_numero, value))
                    return;

                _numero = value;
                OnPropertyChanged("Numero");
            }
        }

        private string _bairro;
        public string Bairro
        {
            get { return _bairro; }
            set
            {
                if (string.Equals(_bairro, value))
                    return;

                _bairro = value;
                OnPropertyChanged("Bairro");
            }
        }

        private string _complemento;
        public string Complemento
        {
            get { return _complemento; }
            set
            {
                if (string.Equals(_complemento, value))
                    return;

                _complemento = value;
                OnPropertyChanged("Complemento");
            }
        }

        private string _cidade;
        public string Cidade
        {
            get { return _cidade; }
            set
            {
                if (string.Equals(_cidade, value))
                    return;

                _cidade = value;
                OnPropertyChanged("Cidade");
            }
        }

        private string _estado;
        public string Estado
        {
            get { return _estado; }
            set
            {
                if (string.Equals(_estado, value))
                    return;

                _estado = value;
                OnPropertyChanged("Estado");
            }
        }
    }
}
