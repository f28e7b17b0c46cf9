/*
 * Push record states numbered 1 to 3, so the default value 0 matches none of them.
 */
namespace UsuarioEntities.MensagemPush
{
    public enum ETipoRegistroPush
    {
        Enviado = 1,
        Recebido = 2,
        Aberto = 3,
    }
}
