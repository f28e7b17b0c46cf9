/*
 * Holds an app record made of its own id, an app id string, a day count, a rate, a description, an
 * info message, a name and a partner type id. Each setter compares the new value with the stored
 * one and calls OnPropertyChanged with the property name only when they differ. Strings compare
 * ordinally and numbers with ==.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class PagSeguroApp : BaseDomain
    {
        private int _IdPagSeguroApp;
        private string _AppId;
        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        private int _Dias;
        /// <summary>
        /// Held as a double, so a rate such as 0.1 is stored as a binary approximation; no range
        /// check applies.
        /// </summary>
        private double _Taxa;
        private string _Descricao;
        private string _MensagemInfo;
        private string _Nome;
        private int _IdParceiroTipo;

        public int IdPagSeguroApp
        {
            get { return _IdPagSeguroApp; }
            set
            {
                if (_IdPagSeguroApp == value) return;
                _IdPagSeguroApp = value;
                OnPropertyChanged("IdPagSeguroApp");
            }
        }

        public string AppId
        {
            get { return _AppId; }
            set
            {
                // Compared ordinally, so values that differ only in case count as different.
                if (string.Equals(_AppId, value, System.StringComparison.Ordinal)) return;
                _AppId = value;
                OnPropertyChanged("AppId");
            }
        }

        public int Dias
        {
            get { return _Dias; }
            set
            {
                if (_Dias == value) return;
                _Dias = value;
                OnPropertyChanged("Dias");
            }
        }

        public double Taxa
        {
            get { return _Taxa; }
            set
            {
                // Under ==, NaN never equals itself, so assigning NaN notifies every time, while
                // 0.0 and -0.0 count as equal and do not.
                if (_Taxa == value) return;
                _Taxa = value;
                OnPropertyChanged("Taxa");
            }
        }

        public string Descricao
        {
            get { return _Descricao; }
            set
            {
                if (string.Equals(_Descricao, value, System.StringComparison.Ordinal)) return;
                _Descricao = value;
                OnPropertyChanged("Descricao");
            }
        }

        public string MensagemInfo
        {
            get { return _MensagemInfo; }
            set
            {
                if (string.Equals(_MensagemInfo, value, System.StringComparison.Ordinal)) return;
                _MensagemInfo = value;
                OnPropertyChanged("MensagemInfo");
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

        public int IdParceiroTipo
        {
            get { return _IdParceiroTipo; }
            set
            {
                if (_IdParceiroTipo == value) return;
                _IdParceiroTipo = value;
                OnPropertyChanged("IdParceiroTipo");
            }
        }
    }
}
