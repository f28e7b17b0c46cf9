/*
 * Holds one text value; its setter calls the inherited OnPropertyChanged("Texto") only when the
 * new string differs under ordinal comparison.
 */
namespace UsuarioEntities
{
    using System;

    using SyraBex.Core.Domain;

    public class AtualizarPolitica : BaseDomain
    {
        private string _Texto;

        public string Texto
        {
            get { return _Texto; }
            set
            {
                if (string.Equals(_Texto, value, System.StringComparison.Ordinal)) return;
                _Texto = value;
                OnPropertyChanged("Texto");
            }
        }
    }
}
