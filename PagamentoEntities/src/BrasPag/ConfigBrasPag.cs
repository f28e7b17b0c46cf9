namespace PagamentoEntities.Entities.BrasPag
{
    /// <summary>
    /// Entidade que contém os dados de configuração do BrasPag
    /// </summary>
    public class ConfigBrasPag
    {
        /// <summary>
        /// A transação será executada em produção
        /// </summary>
        public bool Production { get; set; }

        /// <summary>
        /// Código de autenticação da conta (Primário)
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Código de autenticação da conta (Primário) (Homologação)
        /// </summary>
        public string MerchantIdHmg { get; set; }

        /// <summary>
        /// Chave de criptografia das transações
        /// </summary>
        public string MerchantKey { get; set; }

        /// <summary>
        /// Chave de criptografia das transações (Homologação)
        /// </summary>
        public string MerchantKeyHmg { get; set; }

        /// <summary>
        /// Código de autenticação da conta para o serviço de Anti-Fraude Primário
        /// </summary>
        public string MerchantIdAntiFraud { get; set; }

        /// <summary>
        /// Código de autenticação da conta para o serviço de Anti-Fraude Primário (Homologação)
        /// </summary>
        public string MerchantIdAntiFraudHmg { get; set; }

        /// <summary>
        /// Codigo da org
        /// </summary>
        public string OrgIDDeviceFingerprint { get; set; }

        /// <summary>
        /// Codigo merchant device Fingerprint
        /// </summary>
        public string MerchantIDDeviceFingerprint { get; set; }

        /// <summary>
        /// sendo true indica que só tenta com 3DS/truerdin senão vai logo para autorizacao
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// Se é necessário passar valores do 3DS2.0
        /// </summary>
        public AuthenticationType authenticationType { get; set; }
        /// <summary>
        /// Customer - Security Header
        /// Authentication - 3D Secure With External Authentication
        /// CAVV – VERIFIED BY VISA,
        /// DO 3D SECURE
        /// </summary>
        public string Cavv { get; set; }
        /// <summary>
        /// Customer - Security Header
        /// Authentication - 3D Secure With External Authentication
        /// ECI- COMMERCE INDICATOR,
        /// DO 3D SECURE
        /// </summary>
        public string Eci { get; set; }
        /// <summary>
        /// Customer - Security Header
        /// Authentication - 3D Secure With External Authentication
        /// XID, 
        /// DO 3D SECURE
        /// </summary>
        public string Xid { get; set; }

        /// <summary>
        /// TARM - Threatmetrix
        /// Enviar true caso queira capturar a transacao sem antifraude
        /// Obs: Caso não enviar ou enviar false será capturado com antifraude
        /// </summary>
        public bool CapturaSemAntifraude { get; set; }

        /// <summary>
        /// Named as if it voids the transaction when the risk is high. Only the flag is held here.
        /// </summary>
        public bool VoidOnHighRisk { get; set; }
    }
}
