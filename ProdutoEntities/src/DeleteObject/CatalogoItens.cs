/*
 * Plain carrier pairing one catalogue id with two separate lists, product ids and grade ids.
 */
using System.Collections.Generic;

namespace ProdutoEntities.DeleteObject
{
    public class CatalogoItens
    {
        public int IdCatalogo { get; set; }
        public List<int> IdsProduto { get; set; }
        public List<int> IdsGrade { get; set; }
    }
}
