/*
 * A plain pair of an optional numeric id and a string external id, with no change notification or
 * checks.
 */
namespace PedidoEntities
{
    public class IdAdm
    {
        public int? Id { get; set; }
        public string IdExterno { get; set; }
    }
}
