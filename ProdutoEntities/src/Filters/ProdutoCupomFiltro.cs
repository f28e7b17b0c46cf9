/*
 * Selects products tied to one discount coupon by its id, with paging. Each setter calls
 * OnPropertyChanged only when the new value differs from the stored one.
 */
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class ProdutoCupomFiltro : BaseDomain
    {
        /// <summary>
        /// The id is non-nullable, so an unset coupon id reads as 0.
        /// </summary>
        private int _idCupomDesconto;
        /// <summary>
        /// Page starts at 1 and page size at 0 until assigned.
        /// </summary>
        private int _page = 1;
        private int _pageSize;

        public int IdCupomDesconto
        {
            get => _idCupomDesconto;
            set
            {
                if (_idCupomDesconto == value) return;
                _idCupomDesconto = value;
                OnPropertyChanged("IdCupomDesconto");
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
    }
}
