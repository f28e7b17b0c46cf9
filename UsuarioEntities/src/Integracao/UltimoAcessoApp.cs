/*
 * Holds a name, an e-mail and a last-access time, with no change notifications.
 */
using System;

namespace UsuarioEntities.Integracao;

public class UltimoAcessoApp
{
    public string Nome { get; set; }
    public string Email { get; set; }
    public DateTime UltimoAcesso { get; set; }
}
