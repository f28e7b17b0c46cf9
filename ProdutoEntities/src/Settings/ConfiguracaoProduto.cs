/*
 * Paging settings for product lists; the constructor passes page size, page number, total rows,
 * elapsed time and optional total count to ConfiguracaoPagina unchanged.
 */
using System;

namespace ProdutoEntities.Settings
{
    //CONFIGURAÇÃO DE PÁGINA DAS LISTAS DE PRODUTO
    public class ConfiguracaoProduto : ConfiguracaoPagina
    {
        public ConfiguracaoProduto(Int32 pageSize, Int32 pageNumber, Int32 totalRows, TimeSpan timeLapsed, int? totalCount = null)
            : base(pageSize, pageNumber, totalRows, timeLapsed, totalCount)
        {
        }
    }
}
