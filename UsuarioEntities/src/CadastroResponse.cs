/*
 * Carries a registration outcome as a success flag, a user id and a message. Each setter returns
 * early when the value is unchanged, so OnPropertyChanged runs only on a real change.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class CadastroResponse : BaseDomain
    {
        private bool _Sucesso;
        private int _UsuarioID;
        private string _Mensagem;

        public bool Sucesso
        {
            get { return _Sucesso; }
            set
            {
                if (_Sucesso == value) return;
                _Sucesso = value;
                OnPropertyChanged("Sucesso");
            }
        }

        public int UsuarioID
        {
            get { return _UsuarioID; }
            set
            {
                if (_UsuarioID == value) return;
                _UsuarioID = value;
                OnPropertyChanged("UsuarioID");
            }
        }

        public string Mensagem
        {
            get { return _Mensagem; }
            set
            {
                // Ordinal comparison is case-sensitive, so "ok" to "OK" notifies, while null to
                // null does not.
                if (string.Equals(_Mensagem, value, System.StringComparison.Ordinal)) return;
                _Mensagem = value;
                OnPropertyChanged("Mensagem");
            }
        }
    }
}
