/*
 * Plain pair of grade and variation ids, with no change notification.
 */
namespace ProdutoEntities.Entities
{
    public class ProdutoGradeVariacao
    {
        public int IdGrade { get; set; }

        public int IdVariacao { get; set; }
    }
}
