/*
 * SMS send request envelope: SmsEnvio wraps one Sendsmsrequest under sendSmsRequest; unset strings
 * stay null and flashSms defaults to false.
 */
using System.Linq;

namespace ConfiguracaoEntities.Entities.Mensagem
{
    public class SmsEnvio
    {

        public Sendsmsrequest sendSmsRequest { get; set; }

    }

    public class Sendsmsrequest
    {
        public string from { get; set; }
        public string to { get; set; }
        public string schedule { get; set; }
        public string msg { get; set; }
        public string callbackOption { get; set; }
        public string id { get; set; }
        public string aggregateId { get; set; }
        public bool flashSms { get; set; }
    }
}
