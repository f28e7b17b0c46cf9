/*
 * Plain holder of name, email, password and active flag, with no validation or notification.
 */
namespace UsuarioEntities
{
    public class AtualizarUsuarioParceiro
    {
        public string Nome { get; set; }

        public string Email { get; set; }

        public string Senha { get; set; }

        public bool Ativo { get; set; }
    }
}
