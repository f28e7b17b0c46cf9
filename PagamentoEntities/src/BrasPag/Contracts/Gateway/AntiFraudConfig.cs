/*
 * Per-seller antifraud configuration: an optional record id, the seller id, an active flag,
 * provider credentials and identifiers, sequence settings kept as strings, and two lists of value
 * and description pairs.
 */
using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts.Gateway
{
    public class AntiFraudConfig
    {
        /// <summary>
        /// Nullable int, so it may be absent, while IdVendedorUsuario is always a number, zero by
        /// default.
        /// </summary>
        public int? IdAntiFraudeBrasPag { get; set; }
        public int IdVendedorUsuario { get; set; }
        public bool Ativo { get; set; }
        public string Provider { get; set; }
        public string Code { get; set; }
        public string Key { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ProviderMerchantId { get; set; }
        public string SequenceCriteria { get; set; }
        public string Sequence { get; set; }
        public string ProviderOrgId { get; set; }
        public string Signature { get; set; }
        public string ProviderIdentifier { get; set; }

        public List<Fluxo> Fluxos { get; set; }
        public List<Fluxo> TiposFluxo { get; set; }

        public class Fluxo

        {
            public string Valor { get; set; }
            public string Descricao { get; set; }
        }
    }
}
