/*
 * Holds a partner's id, name, active flag, registration date and type. Each setter returns early
 * on an equal value, so OnPropertyChanged fires only on a change.
 */
using System;
using SyraBex.Core.Domain;
namespace UsuarioEntities
{
    using UsuarioEntities.Enum;

    public class Parceiro : BaseDomain
    {
        private int _Id;
        private string _Nome;
        /// <summary>
        /// Starts false, so a new instance counts as inactive until Ativo is set.
        /// </summary>
        private bool _Ativo;
        /// <summary>
        /// Non-nullable; it stays at DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _DataCadastro;
        /// <summary>
        /// Defaults to the enum's zero value until set.
        /// </summary>
        private EnumParceiroTipo _ParceiroTipo;

        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                OnPropertyChanged("Id");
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

        public bool Ativo
        {
            get { return _Ativo; }
            set
            {
                if (_Ativo == value) return;
                _Ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        public DateTime DataCadastro
        {
            get { return _DataCadastro; }
            set
            {
                if (DateTime.Equals(_DataCadastro, value)) return;
                _DataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }

        public EnumParceiroTipo ParceiroTipo
        {
            get { return _ParceiroTipo; }
            set
            {
                // Enums compare by underlying value, so assigning another member name with the
                // same number raises nothing.
                if (_ParceiroTipo == value) return;
                _ParceiroTipo = value;
                OnPropertyChanged("ParceiroTipo");
            }
        }
    }
}
