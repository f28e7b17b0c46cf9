/*
 * Plain holder of five string credential fields; nothing here validates or fills them.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Antifraud
{
    public class Credentials
    {
        public string code { get; set; }
        public string key { get; set; }
        public string password { get; set; }
        public string username { get; set; }
        public string signature { get; set; }
    }
}
