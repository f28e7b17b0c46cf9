/*
 * Holds a list of CatalogoItem together with a list of ProdutoGradeLista rows.
 */
using ProdutoEntities.Entities;
using ProdutoEntities.ViewModelApp;
using System.Collections.Generic;


namespace ProdutoEntities.Results
{
    public class ResultadoCatalogoItemLista
    {
        public List<CatalogoItem> CatalogoItem { get; set; }
        public List<ProdutoGradeLista> Produtos { get; set; }
    }
}
