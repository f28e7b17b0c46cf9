/*
 * Carries a user id and two passwords; the Required attributes make validation reject a null,
 * empty or whitespace-only password.
 */
namespace UsuarioEntities
{
    using System.ComponentModel.DataAnnotations;
    public class AtualizarSenhaV2
    {
        public int IdUsuario { get; set; }
        [Required(ErrorMessage ="A senha atual é obrigatório")]
        public string SenhaAtual { get; set; }

        [Required(ErrorMessage = "A nova senha é obrigatório")]
        public string NovaSenha { get; set; }
    }
}
