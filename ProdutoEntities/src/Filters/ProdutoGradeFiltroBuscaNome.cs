/*
 * Plain name-and-paging criteria held in auto-properties with no change notification; Page
 * defaults to 1.
 */
namespace ProdutoEntities.Filters
{
    public class ProdutoGradeFiltroBuscaNome
    {
        public string Nome { get; set; }
        public int PageSize { get; set; }
        public int Page { get; set; } = 1;
    }
}
