/*
 * Records a UsuarioPolitica entry that ties IdPolitica to IdUsuario, together with the Ip and
 * Dispositivo strings and a DataCadastro time. Every setter skips an unchanged value; otherwise it
 * stores the field and calls OnPropertyChanged with the property name.
 */
using SyraBex.Core.Domain;
using System;

namespace UsuarioEntities
{
    public class UsuarioPolitica : BaseDomain
    {
        private int _idPolitica;
        public int IdPolitica
        {
            get { return _idPolitica; }
            set
            {
                if (_idPolitica == value) return;
                _idPolitica = value;
                OnPropertyChanged("IdPolitica");
            }
        }

        private int _idUsuario;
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

        private string _ip;
        public string Ip
        {
            get { return _ip; }
            set
            {
                // No format check is made on Ip, so any string, including null or empty, is stored
                // as given.
                if (string.Equals(_ip, value)) return;
                _ip = value;
                OnPropertyChanged("Ip");
            }
        }

        private string _dispositivo;
        public string Dispositivo
        {
            get { return _dispositivo; }
            set
            {
                if (string.Equals(_dispositivo, value)) return;
                _dispositivo = value;
                OnPropertyChanged("Dispositivo");
            }
        }

        /// <summary>
        /// There is no initializer here, so DataCadastro reads as DateTime.MinValue until it is
        /// set. UsuarioParceiro, by contrast, starts at DateTime.Now.
        /// </summary>
        private DateTime _dataCadastro;
        public DateTime DataCadastro
        {
            get { return _dataCadastro; }
            set
            {
                if (DateTime.Equals(_dataCadastro, value)) return;
                _dataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }
    }
}
