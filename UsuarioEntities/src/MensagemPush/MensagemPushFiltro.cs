/*
 * Carries the criteria for listing push messages: a title text, optional partner and partner-type
 * ids, and a page number and size. Each setter skips the store and the OnPropertyChanged call when
 * the value is unchanged. Nothing here checks Page or PageSize, so zero or negative values are
 * stored as given.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class MensagemPushFiltro : BaseDomain
    {
        string _titulo;
        Nullable<int> _idParceiro;
        Nullable<int> _idParceiroTipo;
        int _page;
        int _pageSize;

        public string Titulo
        {
            get => _titulo;

            set
            {
                if (String.Equals(_titulo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _titulo = value;
                OnPropertyChanged(nameof(Titulo));
            }
        }
        public Nullable<int> IdParceiro
        {
            get => _idParceiro;

            set
            {
                // Null means no partner was given; Nullable.Equals lets null-to-null assignments
                // pass silently.
                if (Nullable.Equals(_idParceiro, value))
                {
                    return;
                }

                _idParceiro = value;
                OnPropertyChanged(nameof(IdParceiro));
            }
        }
        public Nullable<int> IdParceiroTipo
        {
            get => _idParceiroTipo;

            set
            {
                if (Nullable.Equals(_idParceiroTipo, value))
                {
                    return;
                }

                _idParceiroTipo = value;
                OnPropertyChanged(nameof(IdParceiroTipo));
            }
        }
        public int Page
        {
            get => _page;

            set
            {
                // Page and PageSize start at 0 on a new instance, so setting either to 0 raises
                // nothing.
                if (_page == value)
                {
                    return;
                }

                _page = value;
                OnPropertyChanged(nameof(Page));
            }
        }
        public int PageSize
        {
            get => _pageSize;

            set
            {
                if (_pageSize == value)
                {
                    return;
                }

                _pageSize = value;
                OnPropertyChanged(nameof(PageSize));
            }
        }
    }
}
