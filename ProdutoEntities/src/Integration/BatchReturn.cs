/*
 * Reports one batch item's outcome: a success flag, a message and its ID as a string.
 */
namespace ProdutoEntities.Integration
{
    public class BatchReturn
    {
        public bool Sucesso { get; set; }
        public string Mensagem { get; set; }
        public string ID { get; set; }
    }
}
