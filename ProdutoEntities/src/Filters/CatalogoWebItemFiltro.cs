/*
 * Carries catalogue-listing criteria like CatalogoItemFiltro, plus an ordering and lists of
 * variation and category ids. Each setter stores the value and calls OnPropertyChanged with the
 * property name only when the value changed. Here IdCatalogo is a plain int, so it starts at 0 and
 * cannot be null.
 */
using System;
using System.Collections.Generic;
using ProdutoEntities.Enum.Filters;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class CatalogoWebItemFiltro : BaseDomain
    {
        /// <summary>
        /// Starts at 0, not null, so assigning null counts as a change.
        /// </summary>
        private int? _idVendedorUsuario = 0;
        private int _idCatalogo;
        private int _pageSize;
        private int _page = 1;
        /// <summary>
        /// Until set, holds the zero value of OrdenacaoCatalogoItem.
        /// </summary>
        private OrdenacaoCatalogoItem _ordenacao;
        private string _nome;
        private List<int?> _listIdVariacao;
        private List<int?> _listIdCategoria;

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

        public int IdCatalogo
        {
            get => _idCatalogo;
            set
            {
                if (_idCatalogo == value) return;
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
                // On a new instance, assigning 1 returns early because _page already starts at 1.
                if (_page == value) return;
                _page = value;
                OnPropertyChanged("Page");
            }
        }

        public OrdenacaoCatalogoItem Ordenacao
        {
            get => _ordenacao;
            set
            {
                if (_ordenacao == value) return;
                _ordenacao = value;
                OnPropertyChanged("Ordenacao");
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

        public List<int?> ListIdVariacao
        {
            get => _listIdVariacao;
            set
            {
                // The static Equals compares List instances by reference. A new list with the same
                // ids still notifies, while adding or removing items in the current list never
                // reaches this setter.
                if (Equals(_listIdVariacao, value)) return;
                _listIdVariacao = value;
                OnPropertyChanged("ListIdVariacao");
            }
        }

        public List<int?> ListIdCategoria
        {
            get => _listIdCategoria;
            set
            {
                // Uses the same reference comparison as ListIdVariacao, so in-place edits to the
                // list cause no OnPropertyChanged call.
                if (Equals(_listIdCategoria, value)) return;
                _listIdCategoria = value;
                OnPropertyChanged("ListIdCategoria");
            }
        }
    }
}
