/*
 * Plain message log entry linking an entity name and id to a user id, with description and type
 * strings.
 */
namespace ConfiguracaoEntities.Entities.Mensagem
{
    public class LogMensagem
    {
        public int IdVendedorUsuario { get; set; }
        public int EntityId { get; set; }
        public string Entity { get; set; }
        public string Description { get; set; }
        public string MessageType { get; set; }
    }
}
