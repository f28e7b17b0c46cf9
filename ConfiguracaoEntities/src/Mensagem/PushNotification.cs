/*
 * Request and response shapes for push notifications, plus PushNotificationSend and
 * PushNotificationSendHwid, which carry identical fields. PushNotification nests Data, Contents,
 * Headings and a Filter list. Its lowercase, underscored member names come out unchanged from any
 * serializer that uses member names.
 */
using System.Collections.Generic;

namespace ConfiguracaoEntities.Entities.Mensagem
{
    public class PushNotification
    {
        public string app_id { get; set; }
        public List<Filter> filters { get; set; }
        public string content_available { get; set; }
        public Data data { get; set; }
        public Contents contents { get; set; }
        public Headings headings { get; set; }
    }
    public class Data
    {
        /// <summary>
        /// tipo_json is an enum, so its serialized form, number or name, depends on the
        /// serializer's enum handling.
        /// </summary>
        public EnumTipoJson tipo_json { get; set; }
        public string json { get; set; }
    }
    public class Contents
    {
        public string en { get; set; }
    }
    public class Headings
    {
        public string en { get; set; }
    }
    public class Filter
    {
        public string field { get; set; }
        public string value { get; set; }
    }
    public class PushNotificationResponse
    {
        public string id { get; set; }
        public int recipients { get; set; }
        public object external_id { get; set; }
    }
    public class PushNotificationSend
    {
        public string Email { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public EnumTipoJson TipoJson { get; set; }
        public string Json { get; set; }
    }

    public class PushNotificationSendHwid
    {
        public string Email { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public EnumTipoJson TipoJson { get; set; }
        public string Json { get; set; }
    }
    /// <summary>
    /// PedidoStatus is 0, so any TipoJson or tipo_json left unset reads as PedidoStatus.
    /// </summary>
    public enum EnumTipoJson
    {
        PedidoStatus = 0,
        CadastroVendedor = 1,
    }
}
