/*
 * Pairs a partner id with a name. Each setter calls OnPropertyChanged only when the value differs,
 * comparing the name ordinally and the id with ==.
 */
namespace UsuarioEntities
{
    using System;

    using SyraBex.Core.Domain;

    public class ParceiroAssociado : BaseDomain
    {
        private int _IdParceiro;
        private string _Nome;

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
    }
}
