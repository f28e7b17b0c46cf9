/*
 * Partner id and name pair; MensagemPushMetricas lists these in Destinatarios.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class Destinatario
    {
        public int IdParceiro { get; set; }
        public string Nome { get; set; }
    }
}
