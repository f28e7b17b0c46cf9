/*
 * Gathers search criteria for product grade entries: text fields, and optional ids for category,
 * product, variation and grade. It also holds id lists, two optional status flags, a nested
 * MinMaxFiltro range, SKU text and paging. Every setter returns if the incoming value equals the
 * stored one; otherwise it stores the value and calls OnPropertyChanged with the property's name.
 * Nullable ids and flags are compared with Nullable.Equals, strings with ordinal string.Equals,
 * and lists and the nested filter with the static object Equals.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class ProdutoGradeFiltroBusca : BaseDomain
    {
        private string _nome;
        private string _descricao;
        private int? _idCategoria;
        private int? _idProduto;
        private int? _idVariacao;
        private int? _idGrade;
        private int _pageSize;
        /// <summary>
        /// Paging starts at page 1 with a page size of 0.
        /// </summary>
        private int _page = 1;
        /// <summary>
        /// Both id lists start null, so a caller must assign a list before adding ids to it.
        /// </summary>
        private List<int?> _listIdVariacao;
        private List<int?> _listIdCategoria;
        private bool? _ativo;
        private bool? _inativo;
        private MinMaxFiltro _filtroMinMax;
        /// <summary>
        /// Compared ordinally, so SKU text that differs only by case counts as a change.
        /// </summary>
        private string _codigoSKU;
        private string _nomeOuCodigoSKU;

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

        public string Descricao
        {
            get => _descricao;
            set
            {
                if (string.Equals(_descricao, value)) return;
                _descricao = value;
                OnPropertyChanged("Descricao");
            }
        }

        public int? IdCategoria
        {
            get => _idCategoria;
            set
            {
                if (Nullable.Equals(_idCategoria, value)) return;
                _idCategoria = value;
                OnPropertyChanged("IdCategoria");
            }
        }

        public int? IdProduto
        {
            get => _idProduto;
            set
            {
                if (Nullable.Equals(_idProduto, value)) return;
                _idProduto = value;
                OnPropertyChanged("IdProduto");
            }
        }

        public int? IdVariacao
        {
            get => _idVariacao;
            set
            {
                if (Nullable.Equals(_idVariacao, value)) return;
                _idVariacao = value;
                OnPropertyChanged("IdVariacao");
            }
        }

        public int? IdGrade
        {
            get => _idGrade;
            set
            {
                if (Nullable.Equals(_idGrade, value)) return;
                _idGrade = value;
                OnPropertyChanged("IdGrade");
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

        public List<int?> ListIdVariacao
        {
            get => _listIdVariacao;
            set
            {
                // List<int?> does not override Equals, so this is a reference check. Replacing the
                // list with an equal copy notifies, but editing the current list in place does
                // not.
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
                if (Equals(_listIdCategoria, value)) return;
                _listIdCategoria = value;
                OnPropertyChanged("ListIdCategoria");
            }
        }

        /// <summary>
        /// Ativo and Inativo are separate nullable flags; each can be null, true or false, and
        /// nothing here links one to the other.
        /// </summary>
        public bool? Ativo
        {
            get => _ativo;
            set
            {
                if (Nullable.Equals(_ativo, value)) return;
                _ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        public bool? Inativo
        {
            get => _inativo;
            set
            {
                if (Nullable.Equals(_inativo, value)) return;
                _inativo = value;
                OnPropertyChanged("Inativo");
            }
        }

        public MinMaxFiltro FiltroMinMax
        {
            get => _filtroMinMax;
            set
            {
                // Changes made through the nested filter's own setters call its OnPropertyChanged,
                // not this object's. Only assigning a MinMaxFiltro instance that Equals does not
                // match reaches this notification.
                if (Equals(_filtroMinMax, value)) return;
                _filtroMinMax = value;
                OnPropertyChanged("FiltroMinMax");
            }
        }

        public string CodigoSKU
        {
            get => _codigoSKU;
            set
            {
                if (string.Equals(_codigoSKU, value)) return;
                _codigoSKU = value;
                OnPropertyChanged("CodigoSKU");
            }
        }

        /// <summary>
        /// Kept apart from Nome and CodigoSKU; setting it leaves those two fields untouched.
        /// </summary>
        public string NomeOuCodigoSKU
        {
            get => _nomeOuCodigoSKU;
            set
            {
                if (string.Equals(_nomeOuCodigoSKU, value)) return;
                _nomeOuCodigoSKU = value;
                OnPropertyChanged("NomeOuCodigoSKU");
            }
        }
    }
}
