/*
 * Carries the editable fields of a user update, most of them annotated with DataAnnotations rules
 * that take effect only when a validator is run over the instance. Each setter skips the
 * assignment and notification when the new value equals the old one, comparing strings ordinally
 * and nullable values with lifted equality. Otherwise it stores the value and calls
 * OnPropertyChanged with the property name. The class holds data only: no member reads another, so
 * TipoPessoa, CNPJCPF and CNPJ are not tied together here.
 */
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security.Filters;

namespace UsuarioEntities
{
    public class UsuarioAlteracao : BaseDomain
    {
        private string _nome;
        private string _nomeComercial;
        /// <summary>
        /// Starts as null, unlike the 'F' default in Proprietario; nothing in this class reads it.
        /// </summary>
        private char? _tipoPessoa;
        private string _cnpjCpf;
        private string _cnpj;
        private string _telefone;
        private string _cep;
        private string _endereco;
        private string _numero;
        private string _bairro;
        private string _complemento;
        private string _cidade;
        private string _estado;
        private string _segmento;
        private string _foto;
        private string _fotoExt;
        /// <summary>
        /// Nullable, so an unset answer can be told apart from false.
        /// </summary>
        private bool? _ativo;
        private bool _habilitarCompraOnline;
        private bool _habilitarRetirarNaLoja;
        private int _idParceiro;
        
        public string Nome
        {
            get { return _nome; }
            set
            {
                // Ordinal comparison treats a difference in case as a change, while null to null
                // is skipped without notifying.
                if (string.Equals(_nome, value, System.StringComparison.Ordinal)) return;
                _nome = value;
                OnPropertyChanged("Nome");
            }
        }
        
        /// <summary>
        /// The limit counts characters, so 101 characters fails; a null value passes MaxLength,
        /// which leaves the field optional.
        /// </summary>
        [MaxLength(100, ErrorMessage = "Tamanho máximo do nome completo é de 100 caracteres")]
        public string NomeComercial
        {
            get { return _nomeComercial; }
            set
            {
                if (string.Equals(_nomeComercial, value, System.StringComparison.Ordinal)) return;
                _nomeComercial = value;
                OnPropertyChanged("NomeComercial");
            }
        }

        public char? TipoPessoa
        {
            get { return _tipoPessoa; }
            set
            {
                // Lifted nullable equality: null to null skips, while null to 'J' stores and
                // notifies.
                if (_tipoPessoa == value) return;
                _tipoPessoa = value;
                OnPropertyChanged("TipoPessoa");
            }
        }
        
        /// <summary>
        /// Validated by CustomValidationCPF with the bare message "CPF"; the property name mixes
        /// both documents, but only the CPF attribute is applied.
        /// </summary>
        [CustomValidationCPF(ErrorMessage = "CPF")]
        public string CNPJCPF
        {
            get { return _cnpjCpf; }
            set
            {
                if (string.Equals(_cnpjCpf, value, System.StringComparison.Ordinal)) return;
                _cnpjCpf = value;
                OnPropertyChanged("CNPJCPF");
            }
        }
        
        /// <summary>
        /// Validated separately from CNPJCPF, with the bare message "CNPJ".
        /// </summary>
        [CustomValidationCNPJ(ErrorMessage = "CNPJ")]
        public string CNPJ
        {
            get { return _cnpj; }
            set
            {
                if (string.Equals(_cnpj, value, System.StringComparison.Ordinal)) return;
                _cnpj = value;
                OnPropertyChanged("CNPJ");
            }
        }

        /// <summary>
        /// Together these bound the length to 14 or 15 characters: 13 fails the minimum and 16
        /// fails the maximum. Both attributes accept null, so they do not reject an absent phone.
        /// </summary>
        [MinLength(14, ErrorMessage = "Tamanho mínimo do telefone é de 14 caracteres")]
        [MaxLength(15, ErrorMessage = "Tamanho máximo do telefone é de 15 caracteres")]
        public string Telefone
        {
            get { return _telefone; }
            set
            {
                if (string.Equals(_telefone, value, System.StringComparison.Ordinal)) return;
                _telefone = value;
                OnPropertyChanged("Telefone");
            }
        }

        /// <summary>
        /// Unlike Telefone, no length rule applies, so validation accepts any string, including an
        /// empty one.
        /// </summary>
        public string CEP
        {
            get { return _cep; }
            set
            {
                if (string.Equals(_cep, value, System.StringComparison.Ordinal)) return;
                _cep = value;
                OnPropertyChanged("CEP");
            }
        }
        
        /// <summary>
        /// Address parts such as Endereco, Cidade and Bairro carry no validation attributes and
        /// accept any string or null.
        /// </summary>
        public string Endereco
        {
            get { return _endereco; }
            set
            {
                if (string.Equals(_endereco, value, System.StringComparison.Ordinal)) return;
                _endereco = value;
                OnPropertyChanged("Endereco");
            }
        }

        public string Numero
        {
            get { return _numero; }
            set
            {
                if (string.Equals(_numero, value, System.StringComparison.Ordinal)) return;
                _numero = value;
                OnPropertyChanged("Numero");
            }
        }
        
        public string Bairro
        {
            get { return _bairro; }
            set
            {
                if (string.Equals(_bairro, value, System.StringComparison.Ordinal)) return;
                _bairro = value;
                OnPropertyChanged("Bairro");
            }
        }
        
        public string Complemento
        {
            get { return _complemento; }
            set
            {
                if (string.Equals(_complemento, value, System.StringComparison.Ordinal)) return;
                _complemento = value;
                OnPropertyChanged("Complemento");
            }
        }

        public string Cidade
        {
            get { return _cidade; }
            set
            {
                if (string.Equals(_cidade, value, System.StringComparison.Ordinal)) return;
                _cidade = value;
                OnPropertyChanged("Cidade");
            }
        }

        public string Estado
        {
            get { return _estado; }
            set
            {
                if (string.Equals(_estado, value, System.StringComparison.Ordinal)) return;
                _estado = value;
                OnPropertyChanged("Estado");
            }
        }

        public string Segmento
        {
            get { return _segmento; }
            set
            {
                if (string.Equals(_segmento, value, System.StringComparison.Ordinal)) return;
                _segmento = value;
                OnPropertyChanged("Segmento");
            }
        }
        
        /// <summary>
        /// Foto and FotoExt are stored and notified independently; setting one never changes the
        /// other.
        /// </summary>
        public string Foto
        {
            get { return _foto; }
            set
            {
                if (string.Equals(_foto, value, System.StringComparison.Ordinal)) return;
                _foto = value;
                OnPropertyChanged("Foto");
            }
        }

        public string FotoExt
        {
            get { return _fotoExt; }
            set
            {
                if (string.Equals(_fotoExt, value, System.StringComparison.Ordinal)) return;
                _fotoExt = value;
                OnPropertyChanged("FotoExt");
            }
        }

        /// <summary>
        /// Required fails only while the value is null; an explicit false passes.
        /// </summary>
        [Required(ErrorMessage = "Ativo é obrigatório")]
        public bool? Ativo
        {
            get { return _ativo; }
            set
            {
                if (_ativo == value) return;
                _ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        /// <summary>
        /// Plain bools default to false, and assigning false to a new instance raises no
        /// notification because the guard sees no change.
        /// </summary>
        public bool HabilitarCompraOnline
        {
            get { return _habilitarCompraOnline; }
            set
            {
                if (_habilitarCompraOnline == value) return;
                _habilitarCompraOnline = value;
                OnPropertyChanged("HabilitarCompraOnline");
            }
        }

        public bool HabilitarRetirarNaLoja
        {
            get { return _habilitarRetirarNaLoja; }
            set
            {
                if (_habilitarRetirarNaLoja == value) return;
                _habilitarRetirarNaLoja = value;
                OnPropertyChanged("HabilitarRetirarNaLoja");
            }
        }
        
        /// <summary>
        /// Zero is the default; as with the other ints, assigning the same id again is silently
        /// skipped.
        /// </summary>
        public int IdParceiro
        {
            get { return _idParceiro; }
            set
            {
                if (_idParceiro == value) return;
                _idParceiro = value;
                OnPropertyChanged("IdParceiro");
            }
        }
    }
}
