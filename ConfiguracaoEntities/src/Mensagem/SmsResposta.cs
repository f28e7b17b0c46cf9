/*
 * SMS send reply envelope: SmsResposta wraps one SendSmsResponse, whose status and detail codes
 * are all kept as strings.
 */
namespace ConfiguracaoEntities.Entities.Mensagem
{
    public class SmsResposta
    {

        public SendSmsResponse sendSmsResponse { get; set; }
    }
    public class SendSmsResponse
    {
        public string statusCode { get; set; }
        public string statusDescription { get; set; }
        public string detailCode { get; set; }
        public string detailDescription { get; set; }
    }
}
