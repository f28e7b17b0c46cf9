/*
 * Holds filter criteria: an optional partner id, a search term, a page number and a quantity. No
 * range checks are made, so zero or negative numbers are kept as given.
 */
namespace UsuarioEntities
{
    using System;

    using SyraBex.Core.Domain;

    public class FiltroUsuarioParceiro : BaseDomain
    {
        /// <summary>
        /// Nullable so the partner can be left unset; Nullable.Equals in the setter treats null to
        /// null as no change.
        /// </summary>
        private int? _IdParceiro;
        private string _Termo;
        private int _Pagina;
        private int _Quantidade;

        public int? IdParceiro
        {
            get { return _IdParceiro; }
            set
            {
                if (Nullable.Equals(_IdParceiro, value)) return;
                _IdParceiro = value;
                OnPropertyChanged("IdParceiro");
            }
        }

        public string Termo
        {
            get { return _Termo; }
            set
            {
                if (string.Equals(_Termo, value, System.StringComparison.Ordinal)) return;
                _Termo = value;
                OnPropertyChanged("Termo");
            }
        }

        /// <summary>
        /// Defaults to 0 and accepts any int; the setter does no clamping.
        /// </summary>
        public int Pagina
        {
            get { return _Pagina; }
            set
            {
                if (_Pagina == value) return;
                _Pagina = value;
                OnPropertyChanged("Pagina");
            }
        }

        public int Quantidade
        {
            get { return _Quantidade; }
            set
            {
                if (_Quantidade == value) return;
                _Quantidade = value;
                OnPropertyChanged("Quantidade");
            }
        }
    }
}
