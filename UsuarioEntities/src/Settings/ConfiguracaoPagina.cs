/*
 * Describes one page of a paged query: its number and size, first/last and previous/next flags,
 * and elapsed time. The four-argument constructor derives the flags from the page number and a row
 * count. The parameterless constructor is marked for Newtonsoft.Json, so deserialization fills the
 * properties directly without running that logic.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace UsuarioEntities.Settings
{
    public class ConfiguracaoPagina : BaseDomain
    {
        int _pageNumber;
        int _pageSize;
        bool _isLastPage;
        bool _isFirstPage;
        bool _hasNextPage;
        bool _hasPreviousPage;
        System.TimeSpan _timeElapsed;

        /// <summary>
        /// totalRows is compared with pageSize. A count equal to pageSize is taken to mean another
        /// page may follow, and a smaller count means this is the last page. PageSize and
        /// PageNumber are set before the flags.
        /// </summary>
        public ConfiguracaoPagina(int pageSize, int pageNumber, int totalRows, System.TimeSpan timeLapsed)
        {
            PageSize = pageSize;
            PageNumber = pageNumber;

            // Example: pageSize 20, pageNumber 1, totalRows 7 gives a single page that is both
            // first and last, with no neighbours.
            if (pageNumber == 1 && totalRows < pageSize)
            {   
                IsFirstPage = true;
                IsLastPage = true;
                HasNextPage = false;           
                HasPreviousPage = false;
            }

            

            // Example: pageSize 20, pageNumber 1, totalRows 20 sets IsFirstPage and HasNextPage to
            // true and IsLastPage to false.
            if (pageNumber == 1 && totalRows == pageSize)
            {
                IsFirstPage = true;             
                IsLastPage = false;
                HasNextPage = true;              
                HasPreviousPage = false;                
            }

            // Example: pageNumber 3, totalRows 7, pageSize 20 marks the last page, with a previous
            // one.
            if (pageNumber > 1 && totalRows < pageSize)
            {
                IsFirstPage = false;              
                IsLastPage = true;
                HasNextPage = false;             
                HasPreviousPage = true;
            }
            

            // At most one of the four branches can match. When totalRows is above pageSize, or
            // pageNumber is 0 or negative, none match and every flag keeps its default false.
            if (pageNumber > 1 && totalRows == pageSize)
            {
                IsFirstPage = false;               
                IsLastPage = false;
                HasNextPage = true;                
                HasPreviousPage = true;
            }
            
            TimeElapsed = timeLapsed;
        }

        /// <summary>
        /// Newtonsoft.Json calls this constructor when deserializing, so the flags come from the
        /// JSON values, not from the rules above.
        /// </summary>
        [JsonConstructor]
        public ConfiguracaoPagina()
        {
        }

        public int PageNumber
        {
            get => _pageNumber;

            set
            {
                if (_pageNumber == value)
                {
                    return;
                }

                _pageNumber = value;
                OnPropertyChanged(nameof(PageNumber));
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

        public bool IsLastPage
        {
            get => _isLastPage;

            set
            {
                // Flags start false, so assigning false on a new instance raises no notification.
                if (_isLastPage == value)
                {
                    return;
                }

                _isLastPage = value;
                OnPropertyChanged(nameof(IsLastPage));
            }
        }

        public bool IsFirstPage
        {
            get => _isFirstPage;

            set
            {
                if (_isFirstPage == value)
                {
                    return;
                }

                _isFirstPage = value;
                OnPropertyChanged(nameof(IsFirstPage));
            }
        }

        public bool HasNextPage
        {
            get => _hasNextPage;

            set
            {
                if (_hasNextPage == value)
                {
                    return;
                }

                _hasNextPage = value;
                OnPropertyChanged(nameof(HasNextPage));
            }
        }

        public bool HasPreviousPage
        {
            get => _hasPreviousPage;

            set
            {
                if (_hasPreviousPage == value)
                {
                    return;
                }

                _hasPreviousPage = value;
                OnPropertyChanged(nameof(HasPreviousPage));
            }
        }

        public System.TimeSpan TimeElapsed
        {
            get => _timeElapsed;

            set
            {
                if (System.TimeSpan.Equals(_timeElapsed, value))
                {
                    return;
                }

                _timeElapsed = value;
                OnPropertyChanged(nameof(TimeElapsed));
            }
        }

    }
}
