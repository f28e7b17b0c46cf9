/*
 * Paging metadata computed once in the constructor and exposed read-only. With a total count it
 * derives the number of pages; without one it infers whether another page exists from how many
 * rows came back.
 */
using System;

namespace SyraBex.Core.Domain.Util
{
    public class ConfiguracaoPagina : BaseDomain
    {
        public ConfiguracaoPagina(int pageSize, int pageNumber, int totalRows, TimeSpan timeLapsed, int? totalCount = null)
        {
            this.PageSize = pageSize;

            this.PageNumber = pageNumber;

            this.TimeElapsed = timeLapsed;

            this.TotalCount = totalCount;
            this.TotalRows = totalRows;


            if (this.TotalCount != null)
            {
                // A TotalCount of 45 with PageSize 10 gives ceiling(4.5) = 5 pages, so page 5 has
                // no next page. A PageSize of 0 throws DivideByZeroException.
                this.TotalPages = (int)Math.Ceiling((decimal)this.TotalCount.Value / this.PageSize);
                this.HasNextPage = this.PageNumber < this.TotalPages;
            }
            else
            {
                //Caso não tenha o totalCount, verifica se o retorno corresponde a página anterior verificando se possui os itens da página
                this.HasNextPage = this.TotalRows >= this.PageSize;
            }

            // The clamp runs after HasNextPage has used the raw count, so 11 rows for PageSize 10
            // report a next page and a TotalRows of 10.
            if (this.TotalRows > this.PageSize)
                this.TotalRows = this.PageSize;
        }

        public int PageNumber { get; }

        public int PageSize { get; }

        public int TotalRows { get; }

        public int? TotalCount { get; }

        public int? TotalPages { get; }

        public bool HasNextPage { get; }

        public bool IsFirstPage
        {
            get
            {
                // Page numbers start at 1; zero or a negative number also counts as the first
                // page.
                return PageNumber <= 1;
            }
        }

        public bool HasPreviousPage
        {
            get
            {
                return !IsFirstPage;
            }
        }

        public bool IsLastPage
        {
            get
            {
                return !HasNextPage;
            }
        }

        public TimeSpan TimeElapsed { get; }
    }
}
