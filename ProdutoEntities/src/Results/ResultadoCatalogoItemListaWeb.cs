/*
 * Same pairing as ResultadoCatalogoItemLista, but Produtos holds ProdutoGrade objects instead of
 * rows.
 */
using ProdutoEntities.Entities;
using ProdutoEntities.ViewModelApp;
using System.Collections.Generic;

namespace ProdutoEntities.Results
{
    public class ResultadoCatalogoItemListaWeb
    {
        public List<CatalogoItem> CatalogoItem { get; set; }
        public List<ProdutoGrade> Produtos { get; set; }
    }
}
