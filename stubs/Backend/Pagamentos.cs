// Stand-in for the app's backend REST API: host pagamento (the seller's gateway settings: PagSeguro, Mercado Pago, PayPal, offline methods). Gateways are never linked by default.
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static partial class Program
    {
        /// <summary>
        /// Página de consentimento do PagSeguro (plain stand-in do serviço de fora): abri-la é o "Autorizar" do vendedor
        /// e a confirmação do PagSeguro ao backend; grava o gateway da loja com o plano escolhido e responde com uma página curta.
        /// </summary>
        private static Resposta ConsentirPagSeguro(Req r)
        {
            var autorizacao = r.Banco.Lista("AutorizacoesPagSeguro").FirstOrDefault(a => a.S("Code") == r.Q("code"));
            if (autorizacao == null)
                return new Resposta { Status = 404, Tipo = "text/html; charset=utf-8", Html = "<p>Autorização não encontrada ou já usada.</p>" };
            r.Banco.Lista("AutorizacoesPagSeguro").Remove(autorizacao);
            var loja = autorizacao.I("IdVendedorUsuario");
            r.Banco.Lista("GatewaysPagamento").RemoveAll(g => g.I("IdVendedorUsuario") == loja);
            r.Banco.Inserir("GatewaysPagamento", "IdGatewayPagamento", new JObject
            {
                ["IdVendedorUsuario"] = loja,
                ["CodigoAutorizacao"] = autorizacao.S("Code"),
                ["IdPagSeguroApp"] = autorizacao.I("IdPagSeguroApp"),
                ["Ativo"] = true,
                ["Homologacao"] = !r.Banco.Achar("MeiosPagamento", "IdMultiPagamento", 1).B("Producao"),
                ["AssumirTaxasParcelas"] = false,
                ["TotalParcelasSemJuros"] = 0
            });
            var plano = r.Banco.Achar("PagSeguroApps", "IdPagSeguroApp", autorizacao.I("IdPagSeguroApp"));
            return new Resposta { Tipo = "text/html; charset=utf-8", Html = $"<p>Conta PagSeguro autorizada para a loja {loja} no plano \"{plano.S("AppId")}\". Volte ao aplicativo.</p>" };
        }

        private static void RotasPagamento()
        {
            // PagSeguro: a conta só existe depois que o vendedor consente na página de autorização (ConsentirPagSeguro) e o PagSeguro confirma ao backend.
            R("GET", "pagamento", r => r.Banco.Achar("GatewaysPagamento", "IdVendedorUsuario", r.Loja));
            R("POST", "pagamento/gravaconfiguracaoparcelasjuros/{assumir}/{valor}", r =>
            {
                var gateway = r.Banco.Achar("GatewaysPagamento", "IdVendedorUsuario", r.Loja);
                if (gateway == null || r.QB("assumir") == null || r.QI("valor") < 0 || r.QI("valor") > 12)
                    return false;
                gateway["AssumirTaxasParcelas"] = r.QB("assumir");
                gateway["TotalParcelasSemJuros"] = r.QI("valor");
                return true;
            });
            R("DELETE", "pagamento", r => r.Banco.Lista("GatewaysPagamento").RemoveAll(g => g.I("IdVendedorUsuario") == r.Loja) > 0);
            R("GET", "pagseguro/obterautorizacao", r =>
            {
                var codigo = Guid.NewGuid().ToString("N").ToUpperInvariant();
                r.Banco.Lista("AutorizacoesPagSeguro").Add(new JObject { ["IdVendedorUsuario"] = r.Loja, ["Code"] = codigo, ["IdPagSeguroApp"] = r.Usuario.I("IdPagSeguroApp"), ["Date"] = DateTime.Now });
                return new JObject { ["Code"] = codigo, ["Date"] = DateTime.Now, ["UrlAuthorization"] = $"{r.Base}/pagseguro/autorizar?code={codigo}" };
            });
            R("GET", "usuario/obterpagseguroapps/{id}", r => new JArray(r.Banco.Onde("PagSeguroApps", "IdParceiroTipo", r.Banco.Achar("Parceiros", "Id", r.Usuario.I("IdParceiro")).I("ParceiroTipo"))));
            R("PUT", "usuario/atualizarpagseguroapp/{id}/{app}", r =>
            {
                var dono = r.Banco.Achar("Usuarios", "IdUsuario", r.QI("id"));
                if (dono == null || r.QI("id") != r.Loja || r.Banco.Achar("PagSeguroApps", "IdPagSeguroApp", r.QI("app")) == null)
                    return false;
                dono["IdPagSeguroApp"] = r.QI("app");
                return true;
            });
            R("GET", "pagamento/multipagamento/listar/{id}", r => new JArray(r.Banco.Lista("MeiosPagamento").Select(m =>
            {
                var meio = m.Copia();
                meio["Ativo"] = m.I("IdMultiPagamento") switch
                {
                    1 => r.Banco.Achar("GatewaysPagamento", "IdVendedorUsuario", r.QI("id"))?.B("Ativo") == true,
                    2 => r.Banco.Achar("GatewaysPayPal", "IdVendedorUsuario", r.QI("id"))?.B("Ativo") == true,
                    4 => r.Banco.Onde("PagamentosOffline", "IdVendedorUsuario", r.QI("id")).Any(),
                    5 => r.Banco.Achar("GatewaysMercadoPago", "IdVendedorUsuario", r.QI("id"))?.B("Ativo") == true,
                    _ => false
                };
                return meio;
            })));

            // Mercado Pago: o app envia o code recebido na volta da página de autorização.
            R("GET", "mercadopago/getmercadopagoconfig/{id}", r =>
            {
                var configuracao = ((JObject)r.Banco.Config["MercadoPago"]).Copia();
                configuracao["GatewayMercadoPago"] = r.Banco.Achar("GatewaysMercadoPago", "IdVendedorUsuario", r.Loja);
                configuracao["Ativo"] = configuracao["GatewayMercadoPago"].B("Ativo");
                return Env(configuracao);
            });
            R("POST", "mercadopago/createcredentials/{id}", r =>
            {
                var code = r.Corpo?.Type == JTokenType.String ? ((string)r.Corpo).Trim() : "";
                if (code.Length == 0)
                    return Env(null, 1002, "Código de autorização ausente.");
                r.Banco.Lista("GatewaysMercadoPago").RemoveAll(g => g.I("IdVendedorUsuario") == r.Loja);
                // Mercado Pago gives the access token, public key, refresh token and user id in
                // exchange for the authorization code. This stub never contacts Mercado Pago. It
                // accepts any non-empty code and makes the tokens up from random GUIDs.
                return Env(r.Banco.Inserir("GatewaysMercadoPago", "IdGatewayMercadoPago", new JObject
                {
                    ["IdVendedorUsuario"] = r.Loja,
                    ["Ativo"] = true,
                    ["Code"] = code,
                    ["AccessToken"] = "APP_USR-" + Guid.NewGuid().ToString("N"),
                    ["PublicKey"] = "APP_USR-" + Guid.NewGuid().ToString("N").Substring(0, 16),
                    ["RefreshToken"] = "TG-" + Guid.NewGuid().ToString("N"),
                    ["UserId"] = code.GetHashCode().ToString("X"),
                    ["ExpiresIn"] = DateTime.Now.AddDays(180),
                    ["DataCadastro"] = DateTime.Now,
                    ["DataAlteracao"] = DateTime.Now
                }));
            });
            R("DELETE", "mercadopago/deletegatewaymercadopago/{id}", r =>
                r.Banco.Lista("GatewaysMercadoPago").RemoveAll(g => g.I("IdVendedorUsuario") == r.Loja) > 0 ? Sr() : Sr(1004, "Conta Mercado Pago não vinculada."));

            // PayPal: o app abre links[1].href e envia o que recebeu na volta (merchantIdInPayPal, permissões...).
            R("POST", "paypal/createpartnerreferral/{id}", r =>
            {
                // PayPal creates the partner referral and returns its self and action_url links.
                // This stub never calls PayPal. It builds both links locally from UrlPayPal and a
                // tracking id made from the store and a GUID.
                var rastreio = $"{r.Loja}-{Guid.NewGuid():N}";
                var urlPayPal = r.Banco.Config.S("UrlPayPal");
                return Env(new JObject
                {
                    ["links"] = new JArray(
                        new JObject { ["href"] = $"{urlPayPal}/v2/customer/partner-referrals/{rastreio}", ["rel"] = "self", ["method"] = "GET", ["description"] = "Read Referral Data shareable Id" },
                        new JObject { ["href"] = $"{urlPayPal}/bizsignup/partner/entry?referralToken={rastreio}", ["rel"] = "action_url", ["method"] = "GET", ["description"] = "Action Url" })
                });
            });
            R("GET", "paypal/getgatewaypaypal/{id}", r =>
            {
                var gateway = r.Banco.Achar("GatewaysPayPal", "IdVendedorUsuario", r.Loja);
                return gateway == null ? Env(null, 1004, "Conta PayPal não vinculada.") : Env(gateway);
            });
            R("GET", "paypal/checkpaypalaccountstatus/{merchant}", r =>
            {
                var gateway = r.Banco.Onde("GatewaysPayPal", "IdVendedorUsuario", r.Loja).FirstOrDefault(g => g.S("MerchantIdInPayPal") == r.Q("merchant"));
                return gateway == null ? Env(null, 1004, "Conta PayPal não encontrada.") : Env(new JObject
                {
                    ["merchant_id"] = gateway.S("MerchantIdInPayPal"),
                    ["tracking_id"] = gateway.S("MerchantId"),
                    ["products"] = new JArray(),
                    ["payments_receivable"] = gateway.B("PermissionsGranted"),
                    ["primary_email_confirmed"] = gateway.B("IsEmailConfirmed"),
                    ["oauth_integrations"] = new JArray()
                });
            });
            R("POST", "paypal/gateway/inserir", r =>
            {
                var dados = r.CorpoObjeto;
                if (string.IsNullOrEmpty(dados.S("MerchantIdInPayPal")) || !dados.B("PermissionsGranted") || dados.S("AccountStatus") != "BUSINESS_ACCOUNT")
                    return Env(false, 1002, "Retorno do PayPal incompleto: conta não vinculada.");
                r.Banco.Lista("GatewaysPayPal").RemoveAll(g => g.I("IdVendedorUsuario") == r.Loja);
                var gateway = dados.Copia("ClientId", "Secret");
                gateway["IdVendedorUsuario"] = r.Loja;
                r.Banco.Inserir("GatewaysPayPal", "IdGatewayPayPal", gateway);
                return Env(true);
            });
            R("DELETE", "paypal/deletegatewaypaypal/{id}", r =>
                r.Banco.Lista("GatewaysPayPal").RemoveAll(g => g.I("IdVendedorUsuario") == r.Loja) > 0 ? Sr() : Sr(1004, "Conta PayPal não vinculada."));

            // Formas de pagamento offline (dinheiro, pix na loja...)
            R("GET", "pagamentooffline/listar", r => Env(new JArray(r.Banco.Onde("PagamentosOffline", "IdVendedorUsuario", r.Loja).OrderBy(p => p.S("Nome")))));
            R("POST", "pagamentooffline/editar", r =>
            {
                var nome = r.Corpo.S("Nome")?.Trim();
                if (string.IsNullOrEmpty(nome))
                    return Sr(1002, "Informe o nome da forma de pagamento.");
                var existente = r.Banco.Onde("PagamentosOffline", "IdVendedorUsuario", r.Loja).FirstOrDefault(p => p.I("IdGatewayPagamentoOffline") == r.Corpo.I("IdGatewayPagamentoOffline"));
                if (existente == null && r.Corpo.I("IdGatewayPagamentoOffline") != 0)
                    return Sr(1004, "Forma de pagamento não encontrada.");
                existente ??= r.Banco.Inserir("PagamentosOffline", "IdGatewayPagamentoOffline", new JObject { ["IdVendedorUsuario"] = r.Loja });
                existente.Mesclar(r.CorpoObjeto, true, "IdGatewayPagamentoOffline", "IdVendedorUsuario");
                existente["Nome"] = nome;
                return Sr();
            });
            R("DELETE", "pagamentooffline/excluir", r =>
                r.Banco.Lista("PagamentosOffline").RemoveAll(p => p.I("IdVendedorUsuario") == r.Loja && p.I("IdGatewayPagamentoOffline") == r.QI("IdGatewayPagamentoOffline")) > 0
                    ? Sr() : Sr(1004, "Forma de pagamento não encontrada."));
        }
    }
}
