/*
 * Update payload for a FAQ question: Pergunta is capped at 300 characters but may be null, and
 * IdFaqTopico and Ativo may also be null.
 */
using System.ComponentModel.DataAnnotations;

namespace ConfiguracaoEntities.Entities.FAQ
{
    public class FaqPerguntaAlteracao
    {
        public int IdFaqPergunta { get; set; }
        public int? IdFaqTopico { get; set; }
        [StringLength(300, ErrorMessage = "Pergunta deve ter no máximo 300 caracteres.")]
        public string Pergunta { get; set; }
        public string Descricao { get; set; }
        public bool? Ativo { get; set; }
    }
}
