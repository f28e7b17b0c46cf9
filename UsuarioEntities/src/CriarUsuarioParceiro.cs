/*
 * Holds a partner id, name, email and password. Each setter compares the new value with the stored
 * one and calls OnPropertyChanged only when they differ, using ordinal comparison for strings.
 */
namespace UsuarioEntities
{
    using System;

    using SyraBex.Core.Domain;

    public class CriarUsuarioParceiro : BaseDomain
    {
        private int _IdParceiro;
        private string _Nome;
        private string _Email;
        private string _Senha;

        public int IdParceiro
        {
            get { return _IdParceiro; }
            set
            {
                if (_IdParceiro == value) return;
                _IdParceiro = value;
                OnPropertyChanged("IdParceiro");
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

        public string Email
        {
            get { return _Email; }
            set
            {
                if (string.Equals(_Email, value, System.StringComparison.Ordinal)) return;
                _Email = value;
                OnPropertyChanged("Email");
            }
        }

        public string Senha
        {
            get { return _Senha; }
            set
            {
                // Stored exactly as assigned, with no transformation, and setting the same string
                // again raises nothing.
                if (string.Equals(_Senha, value, System.StringComparison.Ordinal)) return;
                _Senha = value;
                OnPropertyChanged("Senha");
            }
        }
    }
}
