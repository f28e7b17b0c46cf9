// Stand-in for the app's backend REST API: hosts pedido (orders, statement, dashboard) and cliente (customers).
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static partial class Program
    {
        private const int Rascunho = 7;
        private const int Cancelado = 6;

        private static void RotasPedido()
        {
            R("POST", "pedido/cadastrarpedido", r =>
            {
                var configuracao = r.Banco.Achar("ConfiguracoesParceiro", "IdParceiro", r.Usuario.I("IdParceiro"));
                var hash = Guid.NewGuid().ToString("N").Substring(0, 12);
                var pedido = r.Banco.Inserir("Pedidos", "IdPedido", new JObject
                {
                    ["IdVendedorUsuario"] = r.Loja,
                    ["IdUsuario"] = r.Usuario.I("IdUsuario"),
                    ["IdPerfilUsuario"] = r.Usuario.I("IdPerfilUsuario"),
                    ["IdProprietario"] = r.Loja,
                    ["NomeVendedor"] = r.Usuario.S("Nome"),
                    ["EmailVendedor"] = r.Usuario.S("Email"),
                    ["NomeCliente"] = "",
                    ["TotalProdutos"] = 0m,
                    ["ValorEntrega"] = 0m,
                    ["Total"] = 0m,
                    ["DescontoTotalPedido"] = 0m,
                    ["HashPedido"] = hash,
                    ["DataHora"] = DateTime.Now,
                    ["UrlPedido"] = $"{configuracao.S("UrlBaseWeb")}/pedido/{hash}",
                    ["Produtos"] = new JArray(),
                    ["Cliente"] = null,
                    ["PedidoStatus"] = new JArray(),
                    ["IdFrete"] = 0,
                    ["NomeFrete"] = null,
                    ["FreteExterno"] = null,
                    ["FormaPagamento"] = null,
                    ["NumeroParcela"] = 0,
                    ["OrigemPedido"] = "App"
                });
                MudarStatus(r, pedido, Rascunho, null);
                return pedido.Copia("IdUsuario");
            });
            R("PUT", "pedido/atualizarpedido", r =>
            {
                var pedido = PedidoDaLoja(r, r.Corpo.I("IdPedido"));
                if (pedido == null)
                    return Falha(404, "Pedido não encontrado.");
                var dados = r.CorpoObjeto;
                var cliente = dados.I("IdCliente") == 0 ? null : ClientesDaLoja(r).FirstOrDefault(c => c.I("IdCliente") == dados.I("IdCliente"));
                if (dados.I("IdCliente") != 0 && cliente == null)
                    return Falha(404, "Cliente não encontrado.");
                // Sem cliente vinculado o pedido guarda o nome digitado num cliente de id 0.
                pedido["Cliente"] = cliente == null ? (string.IsNullOrEmpty(dados.S("NomeCliente")) ? null : new JObject { ["IdCliente"] = 0, ["NomeCliente"] = dados.S("NomeCliente") }) : new JObject
                {
                    ["IdCliente"] = cliente.I("IdCliente"),
                    ["NomeCliente"] = cliente.S("Nome"),
                    ["Email"] = cliente.S("Email"),
                    ["TipoPessoa"] = cliente.S("CNPJCPF").Digitos().Length > 11 ? "J" : "F",
                    ["CNPJCPF"] = cliente.S("CNPJCPF"),
                    ["DataNascimento"] = cliente.V("DataNascimento")?.DeepClone(),
                    ["TelefoneCliente"] = dados.S("TelefoneCliente") ?? cliente.S("Telefone"),
                    ["CEP"] = dados.S("CEP"),
                    ["Endereco"] = dados.S("Endereco"),
                    ["Numero"] = dados.S("Numero"),
                    ["Bairro"] = dados.S("Bairro"),
                    ["Complemento"] = dados.S("Complemento"),
                    ["Cidade"] = dados.S("Cidade"),
                    ["Estado"] = dados.S("Estado")
                };
                pedido["NomeCliente"] = cliente?.S("Nome") ?? dados.S("NomeCliente") ?? "";
                pedido["IdFrete"] = dados.I("IdFrete");
                pedido["ValorEntrega"] = dados.D("ValorEntrega");
                pedido["DescontoTotalPedido"] = dados.D("DescontoTotalPedido");
                if (!string.IsNullOrEmpty(dados.S("Observacao")))
                    pedido["Observacao"] = dados.S("Observacao");
                return Totalizar(pedido) ? (object)true : Falha(400, "O desconto não pode ser maior que o total do pedido.");
            });
            R("POST", "pedidov3/cadastrarpedidodetalhe", r =>
            {
                var item = r.CorpoObjeto;
                var pedido = PedidoDaLoja(r, item.I("IdPedido"));
                if (pedido == null)
                    return Env(null, 1004, "Pedido não encontrado.");
                if (item.I("Quantidade") <= 0)
                    return Env(null, 1002, "A quantidade deve ser maior que zero.");
                var linhas = (JArray)pedido["Produtos"];
                var linha = linhas.OfType<JObject>().FirstOrDefault(l => l.I("IdPedidoDetalhe") == item.I("IdPedidoDetalhe") && item.I("IdPedidoDetalhe") != 0);
                if (linha == null)
                {
                    linhas.Add(linha = item.Copia("AumentaItemCommand", "DiminuiItemCommand", "ExcluiItemCommand"));
                    linha["IdPedidoDetalhe"] = r.Banco.Proximo("IdPedidoDetalhe");
                }
                linha["Quantidade"] = item.I("Quantidade");
                linha["PrecoUnitario"] = item.D("PrecoUnitario");
                linha["PrecoTotal"] = item.I("Quantidade") * item.D("PrecoUnitario");
                pedido["DescontoTotalPedido"] = 0m;
                Totalizar(pedido);
                return Env(linha.I("IdPedidoDetalhe"));
            });
            R("DELETE", "pedido/deletarpedidodetalhe/{pedido}/{detalhe}", r =>
            {
                var pedido = PedidoDaLoja(r, r.QI("pedido"));
                var linha = pedido?["Produtos"].FirstOrDefault(l => l.I("IdPedidoDetalhe") == r.QI("detalhe"));
                if (linha == null)
                    return Falha(404, "Item não encontrado.");
                linha.Remove();
                Totalizar(pedido);
                return true;
            });
            R("DELETE", "pedido/deletarrascunhopedido/{pedido}", r =>
            {
                var pedido = PedidoDaLoja(r, r.QI("pedido"));
                if (pedido == null || pedido.I("IdStatusPedido") != Rascunho)
                    return Falha(pedido == null ? 404 : 400, pedido == null ? "Pedido não encontrado." : "Apenas rascunhos podem ser excluídos.");
                r.Banco.Lista("Pedidos").Remove(pedido);
                return true;
            });
            R("POST", "pedidov3/cadastrarpedidofrete", r =>
            {
                var pedido = PedidoDaLoja(r, r.QI("IdPedido"));
                var modo = r.Corpo.V("ShippingMode");
                var frete = FreteDaLoja(r, modo.I("IdShippingMode"));
                if (pedido == null || frete == null)
                    return Sr(1004, pedido == null ? "Pedido não encontrado." : "Frete não encontrado.");
                pedido["IdFrete"] = frete.I("Id");
                pedido["NomeFrete"] = frete.S("Nome");
                pedido["ValorEntrega"] = r.Corpo.D("valueShipping");
                pedido["FreteExterno"] = new JObject { ["Id"] = frete.I("Id"), ["Nome"] = frete.S("Nome"), ["Valor"] = r.Corpo.D("valueShipping"), ["Prazo"] = modo.I("DeliveryTime") };
                Totalizar(pedido);
                return Sr();
            });
            R("PUT", "pedido/alterastatus", r =>
            {
                var pedido = PedidoDaLoja(r, r.QI("IdPedido"));
                if (pedido == null)
                    return Falha(404, "Pedido não encontrado.");
                if (r.QI("IdStatusPedido") == Rascunho && pedido.I("IdStatusPedido") != Rascunho)
                    return Falha(400, "O pedido não pode voltar a rascunho.");
                if (r.QI("IdStatusPedido") != Cancelado && pedido.I("IdStatusPedido") == Rascunho && !pedido["Produtos"].Any())
                    return Falha(400, "O pedido não possui itens.");
                MudarStatus(r, pedido, r.QI("IdStatusPedido"), r.Q("observacao"));
                return pedido.I("IdStatusPedido");
            });
            R("GET", "pedidov3/obterpedidocompleto", r =>
            {
                var pedido = PedidoDaLoja(r, r.QI("IdPedido"));
                return pedido == null ? Env(null, 1002, "Pedido não encontrado.") : Env(pedido.Copia("IdUsuario"));
            });
            R("POST", "pedidov3/consolidacao/extrato", r =>
            {
                var filtro = r.CorpoObjeto;
                var (pedidos, configuracao) = Pagina(FiltrarPedidos(r, filtro).OrderByDescending(p => p.I("IdPedido")).ToList(), filtro.I("Page"), filtro.I("PageSize"));
                return Env(new JObject
                {
                    ["Extrato"] = new JArray(pedidos.Select(p => new JObject
                    {
                        ["IdPedido"] = p.I("IdPedido"),
                        ["DataCriacaoPedido"] = p["DataHora"],
                        ["NomeVendedor"] = p.S("NomeVendedor"),
                        ["NomeCliente"] = p.S("NomeCliente"),
                        ["QuantidadeParcela"] = Math.Max(1, p.I("NumeroParcela")),
                        ["FormaPagamento"] = p.V("FormaPagamento").S("Nome") ?? "",
                        ["Status"] = p.I("IdStatusPedido"),
                        ["StatusDescricao"] = p.S("StatusPedido"),
                        ["TipoFretePedido"] = r.Banco.Achar("Fretes", "Id", p.I("IdFrete")).I("Tipo"),
                        ["ValorPedido"] = p.D("Total")
                    })),
                    ["Settings"] = configuracao,
                    ["Filters"] = filtro
                });
            });
            R("POST", "pedidov3/consolidacao/statusquantidade", r =>
            {
                var filtro = r.CorpoObjeto.Copia("ListaIdStatusPedido");
                var status = (r.Corpo.V("ListaIdStatusPedido") as JArray)?.Select(t => t.Type == JTokenType.Null ? 0 : (int)t).ToList();
                var pedidos = FiltrarPedidos(r, filtro).ToList();
                return Env(new JArray(pedidos.GroupBy(p => p.I("IdStatusPedido")).Where(g => status == null || status.Contains(g.Key))
                    .OrderBy(g => status?.IndexOf(g.Key) ?? g.Key)
                    .Select(g => new JObject { ["IdStatusPedido"] = g.Key, ["Nome"] = NomeStatus(r.Banco, g.Key), ["Quantidade"] = g.Count() })));
            });

            // Painel
            R("GET", "dashboard/totalvendas/{mes}/{ano}", r => Env(Vendas(r).Where(p => p.Data("DataHora")?.Month == r.QI("mes") && p.Data("DataHora")?.Year == r.QI("ano")).Sum(p => p.D("Total"))));
            R("GET", "dashboard/temprimeiravenda", r => Env(Vendas(r).Any()));
            R("GET", "pedidov3/consolidacao/{data}", r =>
            {
                if (!DateTime.TryParse(r.Q("data"), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var data))
                    return Falha(400, "Data inválida.");
                var pedidos = Vendas(r).Where(p => p.Data("DataHora")?.Year == data.Year && p.Data("DataHora")?.Month == data.Month).ToList();
                var acumulado = 0m;
                var entradas = new JArray(pedidos.GroupBy(p => p.Data("DataHora").Value.Date).OrderBy(g => g.Key).Select(g =>
                {
                    acumulado += g.Sum(p => p.D("Total"));
                    return new JObject { ["Data"] = g.Key, ["Valor"] = g.Sum(p => p.D("Total")), ["ValorAcumulado"] = acumulado };
                }));
                var total = pedidos.Sum(p => p.D("Total"));
                return new JObject
                {
                    ["DadosGrafico"] = new JObject { ["Data"] = new DateTime(data.Year, data.Month, 1), ["Total"] = total, ["ListaEntrada"] = entradas },
                    ["ResumoVenda"] = new JObject
                    {
                        ["TotalPedidos"] = pedidos.Count,
                        ["TotalClientes"] = pedidos.Select(p => p.V("Cliente").I("IdCliente") != 0 ? "#" + p.V("Cliente").I("IdCliente") : p.S("NomeCliente")).Where(n => !string.IsNullOrEmpty(n)).Distinct().Count(),
                        ["TicketMedio"] = pedidos.Count == 0 ? 0 : Math.Round(total / pedidos.Count, 2),
                        ["QuantidadeItens"] = pedidos.Sum(p => p["Produtos"].Sum(l => l.I("Quantidade")))
                    },
                    ["ResumoExtrato"] = entradas.DeepClone()
                };
            });

            // Clientes
            R("GET", "cliente/lista", r =>
            {
                var clientes = ClientesDaLoja(r).Where(c => c.S("Nome").Contem(r.Q("Nome")) && c.S("Email").Contem(r.Q("Email"))
                        && c.S("CNPJCPF").Digitos().Contains(r.Q("CNPJCPF").Digitos()) && c.S("Telefone").Digitos().Contains(r.Q("Telefone").Digitos())
                        && c.S("InscricaoEstadual").Contem(r.Q("InscricaoEstadual")))
                    .OrderBy(c => c.S("Nome")).ToList();
                return new JObject { ["Clientes"] = new JArray(Pagina(clientes, r.QI("page"), r.QI("pagesize")).Itens) };
            });
            R("GET", "cliente/cpf/{documento}", r =>
            {
                var documento = r.Q("documento").Digitos();
                var cliente = ClientesDaLoja(r).FirstOrDefault(c => documento.Length > 0 && c.S("CNPJCPF").Digitos() == documento);
                return cliente ?? (object)Falha(404, "Cliente não encontrado.");
            });
            R("POST", "cliente/completo", r =>
            {
                var erro = ValidarCliente(r, r.CorpoObjeto);
                if (erro != null)
                    return erro;
                return NovoCliente(r);
            });
            R("PUT", "cliente/completo", r =>
            {
                var cliente = ClientesDaLoja(r).FirstOrDefault(c => c.I("IdCliente") == r.Corpo.I("IdCliente"));
                if (cliente == null)
                    return Falha(404, "Cliente não encontrado.");
                var erro = ValidarCliente(r, r.CorpoObjeto);
                if (erro != null)
                    return erro;
                cliente.Mesclar(r.CorpoObjeto, false, "IdCliente", "IdVendedorUsuario", "DataCadastro");
                return true;
            });
            R("POST", "cliente/importarcontato", r =>
            {
                var telefone = r.Corpo.S("Telefone").Digitos();
                if (string.IsNullOrWhiteSpace(r.Corpo.S("Nome")) || telefone.Length < 8)
                    return Falha(400, "Contato sem nome ou telefone.");
                if (ClientesDaLoja(r).Any(c => c.S("Telefone").Digitos() == telefone))
                    return -1;
                return NovoCliente(r);
            });
        }

        private static IEnumerable<JObject> PedidosDaLoja(Req r) => r.Banco.Onde("Pedidos", "IdVendedorUsuario", r.Loja);

        private static JObject PedidoDaLoja(Req r, int id) => PedidosDaLoja(r).FirstOrDefault(p => p.I("IdPedido") == id);

        /// <summary>Status que contam como venda: os pedidos pagos que o extrato do dia lista (pago, enviado, entregue).</summary>
        private static readonly int[] StatusVenda = { 2, 4, 5, 12 };

        private static IEnumerable<JObject> Vendas(Req r) => PedidosDaLoja(r).Where(p => StatusVenda.Contains(p.I("IdStatusPedido")));

        private static string NomeStatus(Banco banco, int id) => banco.Achar("StatusPedido", "Id", id)?.S("Nome") ?? $"Status {id}";

        private static void MudarStatus(Req r, JObject pedido, int status, string observacao)
        {
            pedido["IdStatusPedido"] = status;
            pedido["StatusPedido"] = NomeStatus(r.Banco, status);
            ((JArray)pedido["PedidoStatus"]).Add(new JObject
            {
                ["IdPedidoStatus"] = r.Banco.Proximo("IdPedidoStatus"),
                ["IdPedido"] = pedido.I("IdPedido"),
                ["IdStatusPedido"] = status,
                ["DataHora"] = DateTime.Now,
                ["DescricaoStatus"] = NomeStatus(r.Banco, status),
                ["Observacao"] = observacao
            });
        }

        /// <summary>Recalcula os totais pelos itens; falso (sem mudar o desconto) se o desconto passar do total.</summary>
        private static bool Totalizar(JObject pedido)
        {
            var produtos = pedido["Produtos"].Sum(l => l.D("PrecoTotal"));
            var bruto = produtos + pedido.D("ValorEntrega");
            var valido = pedido.D("DescontoTotalPedido") >= 0 && pedido.D("DescontoTotalPedido") <= bruto;
            if (!valido)
                pedido["DescontoTotalPedido"] = 0m;
            pedido["TotalProdutos"] = produtos;
            pedido["Total"] = bruto - pedido.D("DescontoTotalPedido");
            return valido;
        }

        /// <summary>Filtro ConsolidacaoPedidoFiltro: status, id, período, cliente, telefone e vendedor.</summary>
        private static IEnumerable<JObject> FiltrarPedidos(Req r, JObject filtro)
        {
            var status = (filtro.V("ListaIdStatusPedido") as JArray)?.Where(t => t.Type != JTokenType.Null).Select(t => (int)t).ToList();
            var inicio = filtro.Data("DataInicial")?.Date;
            var fim = filtro.Data("DataFinal");
            return PedidosDaLoja(r).Where(p =>
                (status == null || status.Count == 0 || status.Contains(p.I("IdStatusPedido")))
                && (filtro.I("IdPedido") == 0 || p.I("IdPedido") == filtro.I("IdPedido"))
                && (inicio == null || p.Data("DataHora") >= inicio) && (fim == null || p.Data("DataHora") <= fim)
                && p.S("NomeCliente").Contem(filtro.S("NomeCliente")) && p.S("NomeVendedor").Contem(filtro.S("NomeVendedor"))
                && (p.V("Cliente").S("TelefoneCliente") ?? "").Digitos().Contains(filtro.S("TelefoneCliente").Digitos()));
        }

        private static IEnumerable<JObject> ClientesDaLoja(Req r) => r.Banco.Onde("Clientes", "IdVendedorUsuario", r.Loja);

        private static int NovoCliente(Req r)
        {
            var cliente = r.CorpoObjeto.Copia();
            cliente["IdVendedorUsuario"] = r.Loja;
            cliente["DataCadastro"] = DateTime.Now;
            return r.Banco.Inserir("Clientes", "IdCliente", cliente).I("IdCliente");
        }

        private static Resposta ValidarCliente(Req r, JObject cliente)
        {
            if (string.IsNullOrWhiteSpace(cliente.S("Nome")))
                return Falha(400, "Informe o nome do cliente.");
            var documento = cliente.S("CNPJCPF").Digitos();
            if (documento.Length > 0 && ClientesDaLoja(r).Any(c => c.I("IdCliente") != cliente.I("IdCliente") && c.S("CNPJCPF").Digitos() == documento))
                return Falha(400, "Já existe um cliente com este CPF/CNPJ.");
            return null;
        }
    }
}
