/*
 * Holds three integer ids and an optional import date. Each setter skips OnPropertyChanged when
 * the assigned value equals the stored one.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class CampanhaVinculo : BaseDomain
    {
        private int _IdVinculo;
        private int _IdParceiro;
        /// <summary>
        /// Null stands for no import date, and the field starts as null.
        /// </summary>
        private DateTime? _DataImportacao;
        private int _IdEmpresa;

        public int IdVinculo
        {
            get { return _IdVinculo; }
            set
            {
                if (_IdVinculo == value) return;
                _IdVinculo = value;
                OnPropertyChanged("IdVinculo");
            }
        }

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

        public DateTime? DataImportacao
        {
            get { return _DataImportacao; }
            set
            {
                // Nullable.Equals treats two nulls as equal and compares the dates otherwise, so
                // clearing an already empty date raises nothing.
                if (Nullable.Equals(_DataImportacao, value)) return;
                _DataImportacao = value;
                OnPropertyChanged("DataImportacao");
            }
        }

        public int IdEmpresa
        {
            get { return _IdEmpresa; }
            set
            {
                if (_IdEmpresa == value) return;
                _IdEmpresa = value;
                OnPropertyChanged("IdEmpresa");
            }
        }
    }
}
