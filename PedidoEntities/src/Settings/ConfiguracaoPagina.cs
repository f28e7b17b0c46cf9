/*
 * Tracks paging state: page size, page number, four boundary flags and an elapsed time. Paginate
 * sets them together, writing PageSize and PageNumber first, then at most one of four mutually
 * exclusive flag branches, then TimeElapsed. Each property setter skips unchanged values and
 * otherwise stores the value and calls OnPropertyChanged, so repeating Paginate with the same
 * arguments makes no calls.
 */
using SyraBex.Core.Domain;
using System;

namespace PedidoEntities.Settings
{
    public class ConfiguracaoPagina : BaseDomain
    {
        #region Backing Fields

        private int _pageNumber;
        private int _pageSize;
        private bool _isLastPage;
        private bool _isFirstPage;
        private bool _hasNextPage;
        private bool _hasPreviousPage;
        private TimeSpan _timeElapsed;

        #endregion

        #region Public Methods

        /// <summary>
        /// totalRows is compared with pageSize to decide the flags: a full page implies a next
        /// page, and a short page marks the last. Example: pageSize 20, pageNumber 3, totalRows 7
        /// matches the third branch, giving IsLastPage and HasPreviousPage true. When no branch
        /// matches, such as totalRows above pageSize or pageNumber below 1, the four flags keep
        /// their earlier values.
        /// </summary>
        public void Paginate(int pageSize, int pageNumber, int totalRows, TimeSpan timeLapsed)
        {
            this.PageSize = pageSize;
            this.PageNumber = pageNumber;
            if (pageNumber == 1 && totalRows < pageSize)
            {
                this.IsFirstPage = true;
                this.IsLastPage = true;
                this.HasNextPage = false;
                this.HasPreviousPage = false;
            }
            // A first page filled exactly, e.g. pageSize 20 and totalRows 20, is reported as
            // having a next page; the flags look at no count beyond totalRows.
            if (pageNumber == 1 && totalRows == pageSize)
            {
                this.IsFirstPage = true;
                this.IsLastPage = false;
                this.HasNextPage = true;
                this.HasPreviousPage = false;
            }
            if (pageNumber > 1 && totalRows < pageSize)
            {
                this.IsFirstPage = false;
                this.IsLastPage = true;
                this.HasNextPage = false;
                this.HasPreviousPage = true;
            }
            if (pageNumber > 1 && totalRows == pageSize)
            {
                this.IsFirstPage = false;
                this.IsLastPage = false;
                this.HasNextPage = true;
                this.HasPreviousPage = true;
            }
            // Set regardless of which branch ran, including when none did.
            this.TimeElapsed = timeLapsed;
        }

        #endregion

        #region Public Properties
        public int PageNumber
        {
            get { return _pageNumber; }
            set
            {
                if (_pageNumber == value) return;
                _pageNumber = value;
                OnPropertyChanged("PageNumber");
            }
        }

        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                if (_pageSize == value) return;
                _pageSize = value;
                OnPropertyChanged("PageSize");
            }
        }

        public bool IsLastPage
        {
            get
            {
                return _isLastPage;
            }
            set
            {
                if (_isLastPage == value) return;
                _isLastPage = value;
                OnPropertyChanged("IsLastPage");
            }
        }

        public bool IsFirstPage
        {
            get { return _isFirstPage; }
            set
            {
                if (_isFirstPage == value) return;
                _isFirstPage = value;
                OnPropertyChanged("IsFirstPage");
            }
        }

        public bool HasNextPage
        {
            get { return _hasNextPage; }
            set
            {
                if (_hasNextPage == value) return;
                _hasNextPage = value;
                OnPropertyChanged("HasNextPage");
            }
        }

        public bool HasPreviousPage
        {
            get
            {
                return _hasPreviousPage;
            }
            set
            {
                if (_hasPreviousPage == value) return;
                _hasPreviousPage = value;
                OnPropertyChanged("HasPreviousPage");
            }
        }

        public TimeSpan TimeElapsed
        {
            get { return _timeElapsed; }
            set
            {
                if (_timeElapsed == value) return;
                _timeElapsed = value;
                OnPropertyChanged("TimeElapsed");
            }
        }
        #endregion
    }
}
