/*
 * Carries the partner, topic and question ids that identify one FAQ question, plus an Ordem
 * position value.
 */
namespace ConfiguracaoEntities.Entities.FAQ
{
    public class FaqOrdemAlteracao
    {
        public int IdParceiro { get; set; } 
        public int IdFaqTopico { get; set; }
        public int IdFaqPergunta { get; set; }
        public int Ordem { get; set; }
    }
}
