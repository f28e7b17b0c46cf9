/*
 * Holds a policy id, a client id, an IP string, a device string and a registration date. Each
 * setter calls OnPropertyChanged only when the value really changes.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class ClientePolitica : BaseDomain
    {
        private int _IdPolitica;
        private int _IdCliente;
        private string _Ip;
        private string _Dispositivo;
        /// <summary>
        /// Non-nullable, so an unset date stays at DateTime.MinValue.
        /// </summary>
        private DateTime _DataCadastro;

        public int IdPolitica
        {
            get { return _IdPolitica; }
            set
            {
                if (_IdPolitica == value) return;
                _IdPolitica = value;
                OnPropertyChanged("IdPolitica");
            }
        }

        public int IdCliente
        {
            get { return _IdCliente; }
            set
            {
                if (_IdCliente == value) return;
                _IdCliente = value;
                OnPropertyChanged("IdCliente");
            }
        }

        public string Ip
        {
            get { return _Ip; }
            set
            {
                if (string.Equals(_Ip, value, System.StringComparison.Ordinal)) return;
                _Ip = value;
                OnPropertyChanged("Ip");
            }
        }

        public string Dispositivo
        {
            get { return _Dispositivo; }
            set
            {
                if (string.Equals(_Dispositivo, value, System.StringComparison.Ordinal)) return;
                _Dispositivo = value;
                OnPropertyChanged("Dispositivo");
            }
        }

        public DateTime DataCadastro
        {
            get { return _DataCadastro; }
            set
            {
                // DateTime.Equals compares ticks only, so the same instant assigned with a
                // different Kind is treated as unchanged.
                if (DateTime.Equals(_DataCadastro, value)) return;
                _DataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }
    }
}
