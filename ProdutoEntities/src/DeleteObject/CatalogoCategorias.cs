/*
 * Plain carrier pairing one catalogue id with a list of category ids.
 */
using System.Collections.Generic;

namespace ProdutoEntities.DeleteObject
{
    public class CatalogoCategorias
    {
        public int IdCatalogo { get; set; }
        public List<int> IdsCategoria { get; set; }
    }
}
