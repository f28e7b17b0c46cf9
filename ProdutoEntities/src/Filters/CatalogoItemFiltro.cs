/*
 * Holds the criteria for listing catalogue items: a seller-user id, a catalogue id, a name text
 * and paging. Every property setter compares the new value with the stored one and calls the
 * inherited OnPropertyChanged with the property's name only when they differ, so assigning the
 * same value again does nothing.
 */
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class CatalogoItemFiltro : BaseDomain
    {
        /// <summary>
        /// Starts at 0 rather than null, so Nullable.Equals treats a later assignment of null as a
        /// change and the setter notifies.
        /// </summary>
        private int? _idVendedorUsuario = 0;
        private int? _idCatalogo;
        private int _pageSize;
        /// <summary>
        /// Paging starts at page 1, while _pageSize starts at 0 until assigned.
        /// </summary>
        private int _page = 1;
        private string _nome;

        public int? IdVendedorUsuario
        {
            get => _idVendedorUsuario;
            set
            {
                if (Nullable.Equals(_idVendedorUsuario, value)) return;
                _idVendedorUsuario = value;
                OnPropertyChanged("IdVendedorUsuario");
            }
        }

        public int? IdCatalogo
        {
            get => _idCatalogo;
            set
            {
                if (Nullable.Equals(_idCatalogo, value)) return;
                _idCatalogo = value;
                OnPropertyChanged("IdCatalogo");
            }
        }

        public int PageSize
        {
            get => _pageSize;
            set
            {
                if (_pageSize == value) return;
                _pageSize = value;
                OnPropertyChanged("PageSize");
            }
        }

        public int Page
        {
            get => _page;
            set
            {
                if (_page == value) return;
                _page = value;
                OnPropertyChanged("Page");
            }
        }

        public string Nome
        {
            get => _nome;
            set
            {
                if (string.Equals(_nome, value)) return;
                _nome = value;
                OnPropertyChanged("Nome");
            }
        }
    }
}
