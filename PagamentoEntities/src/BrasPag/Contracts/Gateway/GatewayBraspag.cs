/*
 * Gateway settings for one seller, holding two pairs of merchant id and key plus the payment forms
 * list.
 */
using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts.Gateway
{
    public class GatewayBraspag
    {
        /// <summary>
        /// Nullable record id.
        /// </summary>
        public int? IdGatewayBraspag { get; set; }
        public int IdVendedorUsuario { get; set; }
        public string LinkNotificacao { get; set; }
        /// <summary>
        /// Ativo, Homologacao and CapturaSemAntifraude start false, and Nome starts as BrasPag.
        /// </summary>
        public bool Ativo { get; set; } = false;
        public bool Homologacao { get; set; } = false;
        public string MerchandId { get; set; }
        public string MerchantKey { get; set; }
        public string MerchantIdHomologacao { get; set; }
        public string MerchantKeyHomologacao { get; set; }
        public List<FormaPagamentoBraspag> FormaPagamentoBraspag { get; set; }
        public bool CapturaSemAntifraude { get; set; } = false; 
        public string Nome { get; set; } = "BrasPag";
    }
}
