/*
 * Message template row with an id and TipoMensagem, Assunto and Descricao strings.
 */
namespace ConfiguracaoEntities.Entities.Mensagem
{
    public class TemplateMensagem
    {
        public int IdTemplateMensagem { get; set; }
        public string TipoMensagem { get; set; }
        public string Assunto { get; set; }
        public string Descricao { get; set; }
    }
}
