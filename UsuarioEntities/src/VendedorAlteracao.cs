/*
 * Carries a narrower set of Vendedor fields: IdUsuario, Nome, Telefone, Ativo, NivelAcesso,
 * IdParceiro, HabilitaDesconto and ValorDesconto, with no Email. Unlike Vendedor, its NivelAcesso
 * setter notifies only its own name, because no Permissoes property exists here. Setters skip
 * unchanged values and otherwise call OnPropertyChanged. The DataAnnotations rules apply only when
 * a validator checks the object.
 */
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class VendedorAlteracao : BaseDomain
    {
        private int _idUsuario;
        /// <summary>
        /// Required can never fail on a non-nullable int, so an IdUsuario of 0 passes validation.
        /// </summary>
        [Required(ErrorMessage = "Id do usuário é obrigatório")]
        public int IdUsuario
        {
            get { return _idUsuario; }
            set
            {
                if (_idUsuario == value) return;
                _idUsuario = value;
                OnPropertyChanged("IdUsuario");
            }
        }

        private string _nome;
        [Required(ErrorMessage = "Nome é obrigatório")]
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

        private string _telefone;
        /// <summary>
        /// Follows the same rules as Vendedor.Telefone: the text must not be blank and must be 14
        /// to 15 characters long.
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

        private bool _ativo;
        public bool Ativo
        {
            get { return _ativo; }
            set
            {
                if (_ativo == value) return;
                _ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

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

        /// <summary>
        /// Has no validation attribute, so an unset IdParceiro stays 0 and still passes.
        /// </summary>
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
                // Compared exactly, so assigning NaN always notifies because NaN never equals
                // itself.
                if (_valorDesconto == value) return;
                _valorDesconto = value;
                OnPropertyChanged("ValorDesconto");
            }
        }
    }
}
