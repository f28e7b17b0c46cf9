// Stand-in for the app's backend REST API: hosts configuracao (partner settings, layout, shares, OAuth bounce) and frete (shipping, Clique&Retire lockers).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static partial class Program
    {
        private static void RotasFreteConfiguracao()
        {
            R("GET", "configuracao/configuracaoparceiro/{id}", r =>
            {
                var configuracao = r.Banco.Achar("ConfiguracoesParceiro", "IdParceiro", r.QI("id"));
                return configuracao == null ? Env(null, 1004, "Parceiro não encontrado.") : Env(configuracao);
            });
            R("GET", "configuracao/layouttipo/{id}", r =>
            {
                var usuario = r.Banco.Achar("Usuarios", "IdUsuario", r.QI("id")) ?? r.Usuario;
                return Env(new JArray(r.Banco.Lista("Layouts").Where(l => l.I("IdUsuario") == usuario.I("IdUsuario")
                    || l.I("IdUsuario") == 0 && l.I("IdParceiro") == usuario.I("IdParceiro"))));
            });
            R("PUT", "configuracao/setconfiguracaousuario", r =>
            {
                foreach (var campo in new[] { "SMS", "Email", "PushNotificacao", "HabilitarManutencaoEstoque" })
                    if (r.Corpo.V(campo)?.Type == JTokenType.Boolean)
                        r.Usuario[campo == "Email" ? "NotificarEmail" : campo] = r.Corpo.B(campo);
                return Sr();
            });
            R("POST", "businessintelligence/compartilhamento", r =>
            {
                var registro = r.CorpoObjeto.Copia();
                registro["IdUsuario"] = r.Usuario.I("IdUsuario");
                registro["DataHora"] = DateTime.Now;
                r.Banco.Lista("Compartilhamentos").Add(registro);
                return Sr();
            });
            R("GET", "admuol/autorizacao", r =>
            {
                var valido = r.Banco.Achar("CodigosIXDELIO", "code", r.Q("code") ?? "") != null;
                var resultado = valido ? Sr() : Sr(1002, "Código de autorização inválido.");
                return new Resposta { Status = 302, Redirecionar = $"app://syrabex.ixdelio?code={Uri.EscapeDataString(r.Q("code") ?? "")}&state={Uri.EscapeDataString(r.Q("state") ?? "")}&serviceresult={Uri.EscapeDataString(resultado.ToString(Formatting.None))}" };
            }, true);

            // Fretes da loja
            R("GET", "frete", r => Env(new JArray(r.Banco.Onde("Fretes", "IdVendedorUsuario", r.Loja).Select(f => Frete(r, f)))));
            R("GET", "frete/tipo", r => Env(r.Banco.Lista("TiposFrete")));
            R("GET", "frete/regiao", r => Env(r.Banco.Lista("RegioesFrete")));
            R("GET", "estado", r => Env(new JArray(r.Banco.Lista("Estados").OrderBy(e => e.S("Nome")))));
            R("GET", "estado/{id}/cidade", r => Env(new JArray(r.Banco.Onde("Cidades", "IdEstado", r.QI("id")).OrderBy(c => c.S("Nome")).Select(c => c.Copia("IdEstado")))));
            R("PUT", "frete/{id}/alternarfreteativo", r =>
            {
                var frete = FreteDaLoja(r, r.QI("id"));
                if (frete == null)
                    return Sr(1004, "Frete não encontrado.");
                var ativo = (r.Corpo.V("Value") ?? r.Corpo.V("Ativo"))?.Type == JTokenType.Boolean ? r.Corpo.B("Value") || r.Corpo.B("Ativo") : !frete.B("Ativo");
                if (!ativo && frete.B("Obrigatorio"))
                    return Sr(1002, "Este tipo de entrega é obrigatório e não pode ser desativado.");
                frete["Ativo"] = ativo;
                return Sr();
            });
            R("POST", "frete", r =>
            {
                var erro = ValidarFrete(r);
                if (erro != null)
                    return Env(null, 1002, erro);
                var frete = r.Banco.Inserir("Fretes", "Id", new JObject { ["IdVendedorUsuario"] = r.Loja, ["Ativo"] = true, ["Obrigatorio"] = false, ["Tipo"] = r.Banco.Config.I("TipoFreteNovo") });
                GravarFrete(r, frete);
                return Env(Frete(r, frete));
            });
            R("PUT", "frete/{id}", r =>
            {
                var frete = FreteDaLoja(r, r.QI("id"));
                var erro = frete == null ? "Frete não encontrado." : ValidarFrete(r);
                if (erro != null)
                    return Sr(1002, erro);
                GravarFrete(r, frete);
                frete["Ativo"] = r.Corpo.V("Ativo")?.Type == JTokenType.Boolean ? r.Corpo.B("Ativo") : frete.B("Ativo");
                return Sr();
            });
            R("POST", "frete/consultar/tipofrete", r =>
            {
                var usuario = r.Banco.Achar("Usuarios", "IdUsuario", r.Loja);
                return Env(new JObject { ["Tipo"] = usuario.I("OrigemFrete") });
            });

            // Clique&Retire
            R("GET", "cliqueretire/buscarconfiguracoescliqueretire", r =>
            {
                var parceiro = r.Banco.Achar("CliqueRetireParceiros", "IdParceiro", r.Usuario.I("IdParceiro"));
                var usuario = r.Banco.Achar("CliqueRetireUsuarios", "IdUsuario", r.Loja);
                return Env(new JObject
                {
                    ["NivelConfiguracaoCliqueRetire"] = usuario == null ? 1 : 2,
                    ["Credenciais"] = null,
                    ["CliqueRetireParceiro"] = parceiro,
                    ["CliqueRetireUsuario"] = usuario ?? new JObject { ["IdCliqueRetireUsuario"] = 0, ["IdUsuario"] = r.Loja, ["LiberaRede"] = parceiro.B("LiberaRede"), ["ValorRede"] = parceiro.D("ValorRede") },
                    ["Ativo"] = parceiro != null
                });
            });
            R("POST", "cliqueretire/insere/cliqueretireconfiguracoes", r => GravarCliqueRetire(r));
            R("PUT", "cliqueretire/atualiza/cliqueretireconfiguracoes", r => GravarCliqueRetire(r));
            R("GET", "cliqueretire/listarebox", r =>
            {
                var eboxes = Eboxes(r).Where(e => (r.QB("valorZero") != true || e.D("Valor") == 0) && (e.S("Nome").Contem(r.Q("filtro")) || e.S("Codigo").Contem(r.Q("filtro")))).ToList();
                var (itens, configuracao) = Pagina(eboxes, r.QI("pagina"), r.QI("quantidade"));
                return Env(new JObject { ["Pagina"] = configuracao["PageNumber"], ["TamanhoPagina"] = configuracao["PageSize"], ["Eboxes"] = new JArray(itens) });
            });
            R("POST", "cliqueretire/zeravaloreboxes", r =>
            {
                var ids = (r.Corpo as JArray)?.Select(t => (int)t).ToList() ?? new List<int>();
                // O app envia os lockers cuja marcação mudou: o zerado volta ao valor da rede, o outro é zerado.
                foreach (var id in ids.Distinct().Where(id => r.Banco.Achar("Eboxes", "IdCliqueRetireEbox", id) != null))
                    if (r.Banco.Lista("EboxesZerados").RemoveAll(z => z.I("IdUsuario") == r.Loja && z.I("IdCliqueRetireEbox") == id) == 0)
                        r.Banco.Lista("EboxesZerados").Add(new JObject { ["IdUsuario"] = r.Loja, ["IdCliqueRetireEbox"] = id });
                return Sr();
            });
            R("DELETE", "cliqueretire/remove/cliqueretireusuarioebox", r =>
            {
                var removidos = r.Banco.Lista("EboxesZerados").RemoveAll(z => z.I("IdUsuario") == r.Loja && z.I("IdCliqueRetireEbox") == r.Corpo.I("IdCliqueRetireEbox"));
                return removidos > 0 ? Sr() : Sr(1004, "Locker não encontrado.");
            });
        }

        #region Frete

        private static JObject FreteDaLoja(Req r, int id) => r.Banco.Onde("Fretes", "IdVendedorUsuario", r.Loja).FirstOrDefault(f => f.I("Id") == id);

        /// <summary>Frete com Estado e Cidades resolvidos a partir dos ids guardados.</summary>
        private static JObject Frete(Req r, JObject frete)
        {
            var copia = frete.Copia("IdVendedorUsuario", "IdEstado", "IdCidades");
            copia["Estado"] = r.Banco.Achar("Estados", "Id", frete.I("IdEstado"));
            copia["Cidades"] = new JArray((frete.V("IdCidades") as JArray ?? new JArray()).Select(id => r.Banco.Achar("Cidades", "Id", (int)id)?.Copia("IdEstado")).Where(c => c != null));
            return copia;
        }

        /// <summary>CriarFrete/AtualizarFrete: Regiao 1 País, 2 Estado (IdEstado), 3 Cidade (IdCidades do estado).</summary>
        private static string ValidarFrete(Req r)
        {
            var corpo = r.Corpo;
            var regiao = corpo.I("Regiao");
            var cidades = (corpo.V("IdCidades") as JArray ?? new JArray()).Select(t => (int)t).ToList();
            if (string.IsNullOrWhiteSpace(corpo.S("Nome")))
                return "Informe o nome do frete.";
            if (corpo.D("Valor") < 0 || corpo.I("Prazo") < 0)
                return "Valor e prazo não podem ser negativos.";
            if (regiao < 1 || regiao > 3)
                return "Região inválida.";
            if (regiao >= 2 && r.Banco.Achar("Estados", "Id", corpo.I("IdEstado")) == null)
                return "Informe o estado.";
            if (regiao == 3 && (cidades.Count == 0 || cidades.Any(c => r.Banco.Achar("Cidades", "Id", c)?.I("IdEstado") != corpo.I("IdEstado"))))
                return "Informe as cidades do estado.";
            return null;
        }

        private static void GravarFrete(Req r, JObject frete)
        {
            var corpo = r.Corpo;
            var estado = r.Banco.Achar("Estados", "Id", corpo.I("IdEstado"));
            frete["Nome"] = corpo.S("Nome").Trim();
            frete["Regiao"] = corpo.I("Regiao");
            frete["IdEstado"] = corpo.I("Regiao") >= 2 ? corpo.I("IdEstado") : 0;
            frete["IdCidades"] = corpo.I("Regiao") == 3 ? corpo.V("IdCidades").DeepClone() : new JArray();
            frete["Valores"] = new JArray(new JObject
            {
                ["Id"] = frete.V("Valores")?.FirstOrDefault()?.I("Id") is int id && id != 0 ? id : r.Banco.Proximo("Id"),
                ["Nome"] = frete.S("Nome"),
                ["Valor"] = corpo.D("Valor"),
                ["CEPInicio"] = corpo.I("Regiao") >= 2 ? estado.S("CEPInicio") : "00000000",
                ["CEPFim"] = corpo.I("Regiao") >= 2 ? estado.S("CEPFim") : "99999999",
                ["PesoInicio"] = 0,
                ["PesoFim"] = 0,
                ["Prazo"] = corpo.I("Prazo")
            });
        }

        #endregion

        #region Clique&Retire

        /// <summary>Lockers da rede, com o valor da loja: 0 para os zerados por ela, senão o ValorRede dela (ou o do parceiro).</summary>
        private static IEnumerable<JObject> Eboxes(Req r)
        {
            var valor = r.Banco.Achar("CliqueRetireUsuarios", "IdUsuario", r.Loja)?.D("ValorRede") ?? r.Banco.Achar("CliqueRetireParceiros", "IdParceiro", r.Usuario.I("IdParceiro")).D("ValorRede");
            var zerados = r.Banco.Onde("EboxesZerados", "IdUsuario", r.Loja).Select(z => z.I("IdCliqueRetireEbox")).ToList();
            return r.Banco.Lista("Eboxes").Select(e =>
            {
                var copia = e.Copia();
                copia["Valor"] = zerados.Contains(e.I("IdCliqueRetireEbox")) ? 0 : valor;
                return copia;
            });
        }

        private static object GravarCliqueRetire(Req r)
        {
            var dados = r.Corpo.V("CliqueRetireUsuario") as JObject;
            var existente = r.Banco.Achar("CliqueRetireUsuarios", "IdUsuario", r.Loja);
            if (dados == null || dados.D("ValorRede") < 0)
                return Sr(1002, dados == null ? "Informe as configurações do usuário." : "O valor da rede não pode ser negativo.");
            existente ??= r.Banco.Inserir("CliqueRetireUsuarios", "IdCliqueRetireUsuario", new JObject { ["IdUsuario"] = r.Loja, ["DataCadastro"] = DateTime.Now });
            existente["LiberaRede"] = dados.B("LiberaRede");
            existente["ValorRede"] = dados.D("ValorRede");
            existente["DataAlteracao"] = DateTime.Now;
            return Sr();
        }

        #endregion
    }
}
