/*
 * CorAdm adds a string IdExterno to CorBase as a plain, non-notifying property.
 */
namespace ProdutoEntities.Entities
{
    public class CorAdm : CorBase
    {
        public string IdExterno { get; set; }
    }
}
