/*
 * Bundles a ResultadoProdutoGradeLista with the HabilitaEdicao and HabilitaEdicaoPrecoEstoque
 * flags carried alongside it.
 */
using ProdutoEntities.Filters;
using ProdutoEntities.ViewModelApp;

namespace ProdutoEntities.Results
{
    public class ProdutoGradeFiltroBuscaPermissao
    {
        public bool HabilitaEdicao { get; set; }
        public bool HabilitaEdicaoPrecoEstoque { get; set; }
        public ResultadoProdutoGradeLista ProdutoGradeFiltroBusca { get; set; }
    }
}
