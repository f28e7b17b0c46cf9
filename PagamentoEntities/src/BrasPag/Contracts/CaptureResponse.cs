using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Capture result from the gateway, including status and reason codes.
    /// </summary>
    public class CaptureResponse : BaseResponseV2
    {
        // Transaction Status
        public int Status { get; set; }

        // Reason Code
        public int ReasonCode { get; set; }

        // Reason Message
        public string ReasonMessage { get; set; }

        // Provider Return Code
        public string ProviderReturnCode { get; set; }

        // Provider Return Message
        public string ProviderReturnMessage { get; set; }

        public List<LinkV2> Links { get; set; }
    }
}
