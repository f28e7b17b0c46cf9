/*
 * Holds a profile id, a name and a registration date, with setters that call OnPropertyChanged
 * only on change.
 */
using System;
using SyraBex.Core.Domain;
namespace UsuarioEntities
{
    public class PerfilUsuario : BaseDomain
    {
        private int _IdPerfilUsuario;
        private string _Nome;
        private DateTime _DataCadastro;

        public int IdPerfilUsuario
        {
            get { return _IdPerfilUsuario; }
            set
            {
                if (_IdPerfilUsuario == value) return;
                _IdPerfilUsuario = value;
                OnPropertyChanged("IdPerfilUsuario");
            }
        }

        public string Nome
        {
            get { return _Nome; }
            set
            {
                if (string.Equals(_Nome, value, System.StringComparison.Ordinal)) return;
                _Nome = value;
                OnPropertyChanged("Nome");
            }
        }

        public DateTime DataCadastro
        {
            get { return _DataCadastro; }
            set
            {
                // Equality uses ticks only, so a value with the same ticks but another Kind is not
                // treated as a change.
                if (DateTime.Equals(_DataCadastro, value)) return;
                _DataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }
    }
}
