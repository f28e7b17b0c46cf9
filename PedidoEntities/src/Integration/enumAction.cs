/*
 * Action values are the char codes of 'I', 'U' and 'D'.
 */
namespace PedidoEntities.Integration
{
    public enum enumAction
    {
        Inserted = 'I',
        Updated = 'U',
        Deleted = 'D',
    }
}
