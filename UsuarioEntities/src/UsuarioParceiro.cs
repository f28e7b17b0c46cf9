/*
 * Holds one UsuarioParceiro record: an Id, the Nome, Email, Senha and SenhaSalt strings, a linked
 * Parceiro object, an Ativo flag and a DataCadastro timestamp. Each property keeps a private
 * backing field. Its setter returns early when the new value equals the stored one, and only on a
 * real change does it call the base OnPropertyChanged with the property's name. Those name strings
 * must match the property names exactly, so renaming a property means updating its string too.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class UsuarioParceiro : BaseDomain
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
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
                // string.Equals is ordinal and case-sensitive, and it treats two nulls as equal.
                // Changing "Ana" to "ANA" notifies, but setting null over null does not.
                if (string.Equals(_nome, value)) return;
                _nome = value;
                OnPropertyChanged("Nome");
            }
        }

        private string _email;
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

        private string _senha;
        public string Senha
        {
            get { return _senha; }
            set
            {
                if (string.Equals(_senha, value)) return;
                _senha = value;
                OnPropertyChanged("Senha");
            }
        }

        private string _senhaSalt;
        public string SenhaSalt
        {
            get { return _senhaSalt; }
            set
            {
                if (string.Equals(_senhaSalt, value)) return;
                _senhaSalt = value;
                OnPropertyChanged("SenhaSalt");
            }
        }

        private Parceiro _parceiro;
        public Parceiro Parceiro
        {
            get { return _parceiro; }
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise leaves the
                // decision to Parceiro's own Equals.
                if (Equals(_parceiro, value)) return;
                _parceiro = value;
                OnPropertyChanged("Parceiro");
            }
        }

        /// <summary>
        /// Starts as true, and a field initializer assigns the field directly, so no notification
        /// is raised for this default.
        /// </summary>
        private bool _ativo = true;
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

        /// <summary>
        /// Filled from DateTime.Now, in local time, when the instance is constructed; a later
        /// assignment replaces it.
        /// </summary>
        private System.DateTime _dataCadastro = System.DateTime.Now;
        public System.DateTime DataCadastro
        {
            get { return _dataCadastro; }
            set
            {
                // DateTime equality compares ticks only, so a value that differs just in Kind
                // counts as unchanged and raises nothing.
                if (System.DateTime.Equals(_dataCadastro, value)) return;
                _dataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }
    }
}
