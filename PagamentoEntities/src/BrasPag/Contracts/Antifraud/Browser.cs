namespace PagamentoEntities.Entities.BrasPag.Contracts.Antifraud
{
    /// <summary>
    /// Browser the buyer used, sent to the antifraud analysis.
    /// </summary>
    public class Browser
    {
        public string HostName { get; set; }
        public bool CookiesAccepted { get; set; }
        public string Email { get; set; }
        public string Type { get; set; }
        public string IpAddress { get; set; }
    }

    /// <summary>
    /// Details the antifraud provider returns with its answer.
    /// </summary>
    public class ReplyData
    {
        public string FactorCode { get; set; }
        public string Score { get; set; }
    }
}
