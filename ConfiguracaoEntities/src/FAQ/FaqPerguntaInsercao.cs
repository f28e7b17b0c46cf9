/*
 * Insert payload for a FAQ question; Required rejects a null, empty or whitespace-only Pergunta or
 * Descricao, and a Pergunta over 300 characters also fails.
 */
using System.ComponentModel.DataAnnotations;

namespace ConfiguracaoEntities.Entities.FAQ
{
    public class FaqPerguntaInsercao
    {
        public int IdFaqTopico { get; set; }
        [Required(ErrorMessage = "Pergunta não informada")]
        [StringLength(300, ErrorMessage = "Pergunta deve ter no máximo 300 caracteres.")]
        public string Pergunta { get; set; }
        [Required(ErrorMessage = "Descricao da pergunta não informada")]
        public string Descricao { get; set; }
    }
}
