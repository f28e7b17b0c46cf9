/*
 * Update payload for a FAQ topic; Descricao may be null or up to 300 characters, and Ativo may be
 * null.
 */
using System.ComponentModel.DataAnnotations;

namespace ConfiguracaoEntities.Entities.FAQ
{
    public class FaqTopicoAlteracao
    {
        public int IdFaqTopico { get; set; }
        [StringLength(300, ErrorMessage = "Descricao do topico deve ter no máximo 300 caracteres.")]
        public string Descricao { get; set; }
        public bool? Ativo { get; set; }
    }
}
