/*
 * Generic container that pairs a filter with its result list and the paging settings that describe
 * that list.
 */
namespace SyraBex.Core.Domain.Common
{
  public class PaginatedListResult<FilterType,ListType> : BaseDomain
    {
        public FilterType Filter { get; set; }
        public ListType ResultList { get; set; }
        public Util.ConfiguracaoPagina Settings { get; set; }
    }

}
