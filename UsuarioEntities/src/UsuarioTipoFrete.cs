/*
 * Describes a UsuarioTipoFrete by Id and Nome, with notifying setters, and names five known Id
 * values as constants.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class UsuarioTipoFrete : BaseDomain
    {
        /// <summary>
        /// These are const, so their values are copied into calling code at compile time; callers
        /// must be rebuilt if one changes.
        /// </summary>
        public const int RetiradaNaLoja = 1;
        public const int ACombinar = 2;
        public const int DeliveryCenter = 3;
        public const int Neo = 4;
        public const int GestaoDeFrete = 5;

        private int _id;
        public int Id {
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
        public string Nome {
            get { return _nome; }
            set {
                if (string.Equals(_nome, value))
                    return;
                _nome = value;
                OnPropertyChanged("Nome");
            }
        }
    }
}
