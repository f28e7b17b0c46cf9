/*
 * Pairs the user id and partner id for a registered user, each setter notifying only when the
 * integer actually changes; both start at zero until assigned.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class UsuarioCadastrado : BaseDomain
    {
        private int _idUsuario;
        private int _idParceiro;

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
