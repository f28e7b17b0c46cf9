/*
 * Stores one user parameter as a description and a string value with a boolean status, keyed by
 * its own id and the owning user's id. Each setter compares with the backing field, skips equal
 * values, and otherwise stores the value and calls OnPropertyChanged with the property name.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class UsuarioParametro : BaseDomain
    {
        private int _idUsuarioParametro;
        private string _descricao;
        private string _valor;
        private bool _status;
        private int _idUsuario;

        public int IdUsuarioParametro
        {
            get { return _idUsuarioParametro; }
            set
            {
                if (_idUsuarioParametro == value) return;
                _idUsuarioParametro = value;
                OnPropertyChanged("IdUsuarioParametro");
            }
        }

        public string Descricao
        {
            get { return _descricao; }
            set
            {
                if (string.Equals(_descricao, value, System.StringComparison.Ordinal)) return;
                _descricao = value;
                OnPropertyChanged("Descricao");
            }
        }

        /// <summary>
        /// Valor is kept as text whatever it represents; the ordinal check means "1" and " 1" count
        /// as different values, and both notify.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set
            {
                if (string.Equals(_valor, value, System.StringComparison.Ordinal)) return;
                _valor = value;
                OnPropertyChanged("Valor");
            }
        }

        /// <summary>
        /// Here Status is a stored bool with its own setter, not a character derived from another
        /// property.
        /// </summary>
        public bool Status
        {
            get { return _status; }
            set
            {
                if (_status == value) return;
                _status = value;
                OnPropertyChanged("Status");
            }
        }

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
    }
}
