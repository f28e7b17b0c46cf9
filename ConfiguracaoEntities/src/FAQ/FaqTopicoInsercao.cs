/*
 * Insert payload for a FAQ topic under a partner; Descricao must be non-blank and at most 300
 * characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ConfiguracaoEntities.Entities.FAQ
{
    public class FaqTopicoInsercao
    {
        public int IdParceiro { get; set; }
        [StringLength(300, ErrorMessage = "Descricao do topico deve ter no máximo 300 caracteres.")]
        [Required(ErrorMessage = "Descricao do topico não informada")]
        public string Descricao { get; set; }
    }
}
