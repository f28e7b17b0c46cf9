/*
 * The values are character codes, so casting to char yields I, U or D.
 */
namespace ProdutoEntities.Integration
{
    public enum enumAction
    {
        Inserted = 'I',
        Updated = 'U',
        Deleted = 'D'
    }
}
