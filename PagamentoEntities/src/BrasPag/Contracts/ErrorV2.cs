/*
 * One error entry: a numeric code and its message text.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class ErrorV2
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }
}
