using System;

using SyraBex.Core.Domain;

namespace ProdutoEntities.Settings
{
    //CLASSE DE CONFIGURAÇÃO DE PAGINA
    public class ConfiguracaoPagina : BaseDomain
    {
        #region PROPRIEDADES

        //Atributo retorna o número da página
        public Int32 PageNumber { get; }

        //Atributo retorna o tamanho da página
        public Int32 PageSize { get; }

        //Atributo indica se é a última página
        public Boolean IsLastPage { get; }

        //Atributo indica se é a primeira página
        public Boolean IsFirstPage { get; }

        //Atributo indica se tem proxima página
        public Boolean HasNextPage { get; }

        //Atributo indica se tem página anterior
        public Boolean HasPreviousPage { get; }

        //Atributo retorna o tempo decorrrido
        public TimeSpan TimeElapsed { get; }

        //Atributo retorna o total de registros
        public int? TotalCount { get; }

        //Atributo retorna o total de registros na página
        public Int32 TotalRows { get; }

        #endregion

        #region PUBLICVOIDS

        //CONSTRUTOR
        public ConfiguracaoPagina(Int32 pageSize, Int32 pageNumber, Int32 totalRows, TimeSpan timeLapsed, int? totalCount = null)
        {
            PageSize = pageSize;
            PageNumber = pageNumber;
            TimeElapsed = timeLapsed;
            TotalCount = totalCount;
            TotalRows = totalRows;
            // A page number of 0 or below counts as the first page.
            IsFirstPage = pageNumber <= 1;
            HasPreviousPage = (IsFirstPage == false);

            // With a total, pages = ceiling(total / size): 45 rows at size 20 gives 3 pages, so
            // page 2 has a next page and page 3 does not. A page size of 0 throws on the decimal
            // division.
            if (TotalCount.HasValue)
            {
                int pageCount = (int)Math.Ceiling( ( (decimal) totalCount / (decimal) pageSize) );
                HasNextPage = (PageNumber < pageCount);
            }
            else
                HasNextPage = (TotalRows >= PageSize);

            IsLastPage = (HasNextPage == false);

            // Clamped only after HasNextPage used the raw count, so fetching size+1 rows signals a
            // next page while reporting size rows.
            if (TotalRows > PageSize)
                TotalRows = PageSize;
        }
        #endregion
    }
}
