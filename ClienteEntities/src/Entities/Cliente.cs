/*
 * Holds a seller's customer record: each property keeps a private field, and its setter compares
 * the new value with the static object.Equals, returns early when they match, and otherwise stores
 * the value and raises BaseDomain's OnPropertyChanged with that property's name. The identity,
 * contact, tax document, birth date and address properties are independent, so setting one never
 * changes or notifies another. IsLegalPerson works only from the digits inside CNPJCPF.
 */
using System;
using System.Linq;
using SyraBex.Core.Domain;

namespace ClienteEntities.Entities
{
    /// <summary>
    /// A seller's customer. Every setter notifies only on a real change, so bound screens follow
    /// values the code fills in (e.g. the address found by CEP).
    /// </summary>
    public class Cliente : BaseDomain
    {
        private int _idCliente;
        public int IdCliente
        {
            get { return _idCliente; }
            set
            {
                // Equals(object, object) boxes both ints and compares them by value, so assigning
                // the current id again, e.g. 5 over 5, returns before any notification.
                if (Equals(_idCliente, value))
                    return;

                _idCliente = value;
                // nameof ties the event's property name to the property itself, so a rename keeps
                // bound screens in step.
                OnPropertyChanged(nameof(IdCliente));
            }
        }

        private int _idVendedorUsuario;
        public int IdVendedorUsuario
        {
            get { return _idVendedorUsuario; }
            set
            {
                if (Equals(_idVendedorUsuario, value))
                    return;

                _idVendedorUsuario = value;
                OnPropertyChanged(nameof(IdVendedorUsuario));
            }
        }

        private string _nome;
        public string Nome
        {
            get { return _nome; }
            set
            {
                // For strings the comparison is by content and null equals null, but null and ""
                // differ, so swapping one for the other still notifies.
                if (Equals(_nome, value))
                    return;

                _nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        private string _nomeCompleto;
        public string NomeCompleto
        {
            get { return _nomeCompleto; }
            set
            {
                if (Equals(_nomeCompleto, value))
                    return;

                _nomeCompleto = value;
                OnPropertyChanged(nameof(NomeCompleto));
            }
        }

        private string _telefone;
        public string Telefone
        {
            get { return _telefone; }
            set
            {
                if (Equals(_telefone, value))
                    return;

                _telefone = value;
                OnPropertyChanged(nameof(Telefone));
            }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                if (Equals(_email, value))
                    return;

                _email = value;
                OnPropertyChanged(nameof(Email));
            }
        }

        /// <summary>
        /// Kept exactly as assigned, with or without dots, dashes and slashes; IsLegalPerson counts
        /// only its digits.
        /// </summary>
        private string _cNPJCPF;
        public string CNPJCPF
        {
            get { return _cNPJCPF; }
            set
            {
                if (Equals(_cNPJCPF, value))
                    return;

                _cNPJCPF = value;
                OnPropertyChanged(nameof(CNPJCPF));
            }
        }

        /// <summary>
        /// Stored as assigned; IsLegalPerson does not look at it.
        /// </summary>
        private string _inscricaoEstadual;
        public string InscricaoEstadual
        {
            get { return _inscricaoEstadual; }
            set
            {
                if (Equals(_inscricaoEstadual, value))
                    return;

                _inscricaoEstadual = value;
                OnPropertyChanged(nameof(InscricaoEstadual));
            }
        }

        private DateTime? _dataNascimento;
        public DateTime? DataNascimento
        {
            get { return _dataNascimento; }
            set
            {
                // Two nullable dates are equal when both are null or both hold the same ticks, so
                // changing only the time of day still notifies.
                if (Equals(_dataNascimento, value))
                    return;

                _dataNascimento = value;
                OnPropertyChanged(nameof(DataNascimento));
            }
        }

        private string _cEP;
        public string CEP
        {
            get { return _cEP; }
            set
            {
                // Kept as assigned; this setter neither formats the value nor fills any address
                // field.
                if (Equals(_cEP, value))
                    return;

                _cEP = value;
                OnPropertyChanged(nameof(CEP));
            }
        }

        private string _endereco;
        public string Endereco
        {
            get { return _endereco; }
            set
            {
                if (Equals(_endereco, value))
                    return;

                _endereco = value;
                OnPropertyChanged(nameof(Endereco));
            }
        }

        private string _numero;
        public string Numero
        {
            get { return _numero; }
            set
            {
                if (Equals(_numero, value))
                    return;

                _numero = value;
                OnPropertyChanged(nameof(Numero));
            }
        }

        private string _bairro;
        public string Bairro
        {
            get { return _bairro; }
            set
            {
                if (Equals(_bairro, value))
                    return;

                _bairro = value;
                OnPropertyChanged(nameof(Bairro));
            }
        }

        private string _complemento;
        public string Complemento
        {
            get { return _complemento; }
            set
            {
                if (Equals(_complemento, value))
                    return;

                _complemento = value;
                OnPropertyChanged(nameof(Complemento));
            }
        }

        private string _cidade;
        public string Cidade
        {
            get { return _cidade; }
            set
            {
                if (Equals(_cidade, value))
                    return;

                _cidade = value;
                OnPropertyChanged(nameof(Cidade));
            }
        }

        private string _estado;
        public string Estado
        {
            get { return _estado; }
            set
            {
                // A change here raises only Estado's name; Cidade and the other address fields are
                // left as they are and are not notified.
                if (Equals(_estado, value))
                    return;

                _estado = value;
                OnPropertyChanged(nameof(Estado));
            }
        }

        /// <summary>
        /// A natural person has a CPF (up to 11 digits); a longer document is a company's CNPJ.
        /// </summary>
        public bool IsLegalPerson()
        {
            // Null counts as empty. E.g. "123.456.789-01" has 11 digits and gives true,
            // "12.345.678/0001-90" has 14 and gives false, and null gives 0 digits, so true.
            return (CNPJCPF ?? string.Empty).Count(char.IsDigit) <= 11;
        }
    }
}
