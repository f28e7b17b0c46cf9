/*
 * Carries Vendedor input without a user id or an Ativo flag: Nome, Email, Telefone, NivelAcesso,
 * IdParceiro, HabilitaDesconto and ValorDesconto. Email and Telefone carry DataAnnotations rules,
 * checked only when a validator runs. Nome has no rule here, so a null or empty Nome passes,
 * unlike in Vendedor and VendedorAlteracao. Setters notify only on an actual change.
 */
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class VendedorCadastro : BaseDomain
    {
        private string _nome;
        public string Nome
        {
            get { return _nome; }
            set
            {
                if (string.Equals(_nome, value)) return;
                _nome = value;
                OnPropertyChanged("Nome");
            }
        }

        private string _email;
        /// <summary>
        /// Required rejects null, empty and whitespace-only text, while EmailAddress lets null
        /// through, so both are needed to demand a value that passes the address check.
        /// </summary>
        [Required(ErrorMessage = "E-mail é obrigatório")]
        [EmailAddress(ErrorMessage = "Formato do E-mail Inválido")]
        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value)) return;
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        private string _telefone;
        /// <summary>
        /// A 14-character value passes, while 13 characters fails MinLength and 16 characters fails
        /// MaxLength.
        /// </summary>
        [Required(ErrorMessage = "Telefone é obrigatório")]
        [MinLength(14, ErrorMessage = "Tamanho mínimo do telefone é de 14 caracteres")]
        [MaxLength(15, ErrorMessage = "Tamanho máximo do telefone é de 15 caracteres")]
        public string Telefone
        {
            get { return _telefone; }
            set
            {
                if (string.Equals(_telefone, value)) return;
                _telefone = value;
                OnPropertyChanged("Telefone");
            }
        }

        /// <summary>
        /// Stored as a plain int; the Permissoes expansion exists only on Vendedor, not on this
        /// type.
        /// </summary>
        private int _nivelAcesso;
        public int NivelAcesso
        {
            get { return _nivelAcesso; }
            set
            {
                if (_nivelAcesso == value) return;
                _nivelAcesso = value;
                OnPropertyChanged("NivelAcesso");
            }
        }

        private int _idParceiro;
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

        /// <summary>
        /// HabilitaDesconto and ValorDesconto are independent: setting one neither checks nor
        /// changes the other.
        /// </summary>
        private bool _habilitaDesconto;
        public bool HabilitaDesconto
        {
            get { return _habilitaDesconto; }
            set
            {
                if (_habilitaDesconto == value) return;
                _habilitaDesconto = value;
                OnPropertyChanged("HabilitaDesconto");
            }
        }

        private float _valorDesconto;
        public float ValorDesconto
        {
            get { return _valorDesconto; }
            set
            {
                if (_valorDesconto == value) return;
                _valorDesconto = value;
                OnPropertyChanged("ValorDesconto");
            }
        }
    }
}
