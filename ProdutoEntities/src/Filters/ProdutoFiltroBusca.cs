/*
 * Holds product search criteria: the seller user, an optional profile, name and description text,
 * an optional category, paging and a multi-photo flag. Every setter returns early when the value
 * equals the stored one; otherwise it stores the value and calls OnPropertyChanged with the
 * property name. Strings are compared with the static string.Equals, which is ordinal and
 * case-sensitive. A change in letter case alone still notifies, and null differs from an empty
 * string.
 */
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class ProdutoFiltroBusca : BaseDomain
    {
        /// <summary>
        /// Unlike in the catalogue filters, the seller user id is a non-nullable int with no
        /// initial value, so it starts at 0.
        /// </summary>
        private int _idVendedorUsuario;
        private int? _idPerfilUsuario;
        private string _nome;
        private string _descricao;
        private int? _idCategoria;
        /// <summary>
        /// Page 1 is the starting page.
        /// </summary>
        private int _page = 1;
        private int _pageSize;
        /// <summary>
        /// False by default; the setter notifies only when the value flips.
        /// </summary>
        private bool _listaMultiFoto;

        public int IdVendedorUsuario
        {
            get => _idVendedorUsuario;
            set
            {
                if (_idVendedorUsuario == value) return;
                _idVendedorUsuario = value;
                OnPropertyChanged("IdVendedorUsuario");
            }
        }

        public int? IdPerfilUsuario
        {
            get => _idPerfilUsuario;
            set
            {
                if (Nullable.Equals(_idPerfilUsuario, value)) return;
                _idPerfilUsuario = value;
                OnPropertyChanged("IdPerfilUsuario");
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

        public bool ListaMultiFoto
        {
            get => _listaMultiFoto;
            set
            {
                if (_listaMultiFoto == value) return;
                _listaMultiFoto = value;
                OnPropertyChanged("ListaMultiFoto");
            }
        }
    }
}
