/*
 * One page of ebox results: page number, maxCount, totalCount, totalPage and the resultList array.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Ebox
{
    public class CliqueRetireEboxResponse : BaseDomain
    {
        public int maxCount { get; set; }
        public int page { get; set; }
        /// <summary>
        /// There is no initializer, so resultList is null unless it is set.
        /// </summary>
        public CliqueRetireEboxResultList[] resultList { get; set; }
        public int totalCount { get; set; }
        public int totalPage { get; set; }
    }
}
