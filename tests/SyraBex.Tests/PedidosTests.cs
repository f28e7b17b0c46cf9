using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// J12-J15, J23-J26: the order list (status counts, filters, quick status change), opening an order, deleting a
    /// draft, confirming carrier freight and the detail screen. Orders in the statuses a web checkout would leave
    /// are set up through the backend's own order endpoints, with the session the app logged in with.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class PedidosTests
    {
        private const int Retirada = 1001;

        private readonly AppHarness _app;

        public PedidosTests(AppHarness app)
        {
            _app = app;
        }

        private Backend.Banco Banco => _app.Servidor.Services.GetRequiredService<Backend.Banco>();

        [Fact]
        public void Lista_ContagemPorStatusEFiltroDoStatus()
        {
            _app.Menu();
            var nome = "Lista " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var pendente = NovoPedido(13, nome + " P");
            var aguardando = NovoPedido(9, nome + " A");

            var tela = _app.Tocar("Veja todos os pedidos");

            Assert.Contains("(ViewPedidoListaV2)", tela);
            Assert.EndsWith("| " + Contar(13), Linha(tela, "| Pendente |"));
            Assert.EndsWith("| " + Contar(9), Linha(tela, "| Aguardando frete |"));
            Assert.Contains($"tap: #{pendente} |", tela);

            tela = _app.Tocar("| Pendente |");

            Assert.Contains("Limpar Filtro", Linha(tela, "| Pendente |"));
            Assert.Contains($"tap: #{pendente} |", tela);
            Assert.DoesNotContain($"tap: #{aguardando} |", tela);
        }

        [Fact]
        public void Filtro_PorNomeDoCliente()
        {
            _app.Menu();
            var nome = "Filtro " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var meu = NovoPedido(2, nome);
            var outro = NovoPedido(2, "Outro " + nome.Substring(7));
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Tocar("toolbar: icon U+F0B0");
            Assert.Contains("(ViewPedidoBusca)", tela);
            _app.Executar($"type {_app.Numero("entry \"Nome do cliente\"")} {nome}");
            tela = _app.Tocar("APLICAR FILTRO");

            Assert.Contains("(ViewPedidoListaV2)", tela);
            Assert.Contains($"tap: #{meu} |", tela);
            Assert.DoesNotContain($"tap: #{outro} |", tela);
        }

        [Fact]
        public void Filtro_DatasForaDeOrdem()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");
            _app.Tocar("toolbar: icon U+F0B0");

            // Start date today (the end date follows it), then an end date before it.
            _app.Executar("tap 3");
            TocarDia(DateTime.Today.Day);
            var tela = _app.Tocar("button: Ok");
            Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), Linha(tela, "[4] entry"));
            _app.Executar("tap 5");
            _app.Executar("tap " + Celulas()[0].Numero);
            tela = _app.Tocar("button: Ok");

            Assert.Contains("A data final não pode ser maior que a data inicial!", tela);
            _app.Executar("ok");
            Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), Linha(_app.Tela, "[4] entry"));
        }

        [Fact]
        public void MudarStatusNaLista_EnviadoViraEntregue()
        {
            _app.Menu();
            var id = NovoPedido(4, "Despacho " + Guid.NewGuid().ToString("N").Substring(0, 6));
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Executar("tap " + NumeroApos($"tap: #{id} |", "CONCLUIR PEDIDO"));

            Assert.Equal(12, Status(id));
            Assert.Contains($"tap: #{id} |", tela);
            Assert.Contains("| Entregue", Linha(tela, $"tap: #{id} |"));
        }

        [Fact]
        public void MudarStatusNaLista_StatusSemProximoPasso_Avisa()
        {
            _app.Menu();
            var id = NovoPedido(20, "Notificado " + Guid.NewGuid().ToString("N").Substring(0, 6));
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Executar("tap " + NumeroApos($"tap: #{id} |", "CONCLUIR PEDIDO"));

            Assert.Contains($"O pedido {id} não foi possivel alterar o status, tente novamente mais tarde.", tela);
            _app.Executar("ok");
            Assert.Equal(20, Status(id));
        }

        [Fact]
        public void AbrirPedido_PagoAbreDetalhe()
        {
            _app.Menu();
            var id = NovoPedido(2, "Abrir " + Guid.NewGuid().ToString("N").Substring(0, 6));
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Tocar($"tap: #{id} |");

            Assert.Contains($"== Pedido #{id} (ViewPedidoDetalhe)", tela);
            Assert.Contains("Pago", tela);
        }

        [Fact]
        public void AbrirPedido_QueNaoExisteMais_Avisa()
        {
            _app.Menu();
            var id = NovoPedido(7, null);
            _app.Tocar("Veja todos os pedidos");
            Api("DELETE", $"v2/Pedido/DeletarRascunhoPedido/{id}");

            var tela = _app.Tocar($"tap: #{id} |");

            Assert.Contains("Não foi possível abrir os dados do pedido nesse momento.", tela);
            _app.Executar("ok");
            Assert.Contains("(ViewPedidoListaV2)", _app.Tela);
        }

        [Fact]
        public void ExcluirRascunho_SaiDoBackendEDaLista()
        {
            _app.Menu();
            var id = NovoPedido(7, null);
            _app.Tocar("Veja todos os pedidos");
            var tela = _app.Tocar($"tap: #{id} |");
            Assert.Contains($"== Pedido #{id} (ViewPedidoEditar)", tela);

            tela = _app.Tocar("toolbar: icon U+F1F8");
            Assert.Contains($"Deseja excluir o rascunho do pedido #{id} ?", tela);
            tela = _app.Executar("ok");

            Assert.Contains("[snackbar] Rascunho excluído.", tela);
            Assert.Contains("(ViewPedidoListaV2)", tela);
            Assert.DoesNotContain($"tap: #{id} |", tela);
            Assert.Null(Pedido(id));
        }

        [Fact]
        public void ExcluirRascunho_RecusadoOuNaoRascunho_Fica()
        {
            _app.Menu();
            var rascunho = NovoPedido(7, null);
            var aguardando = NovoPedido(9, "Frete " + Guid.NewGuid().ToString("N").Substring(0, 6));
            _app.Tocar("Veja todos os pedidos");

            _app.Tocar($"tap: #{rascunho} |");
            _app.Tocar("toolbar: icon U+F1F8");
            var tela = _app.Executar("cancel");
            Assert.Contains($"Pedido #{rascunho} (ViewPedidoEditar)", tela);
            Assert.Equal(7, Status(rascunho));

            _app.Executar("back");
            _app.Tocar($"tap: #{aguardando} |");
            _app.Tocar("toolbar: icon U+F1F8");
            tela = _app.Executar("ok");
            Assert.Contains("Erro na rede, por favor tente novamente.", tela);
            _app.Executar("ok");
            Assert.Equal(9, Status(aguardando));
        }

        [Fact]
        public void AguardandoFrete_InformaValorEConfirma()
        {
            _app.Menu();
            var frete = (int)Api("POST", "v1/frete", new { Nome = "Transportadora", Regiao = 1, Valor = 0, Prazo = 5 })["Result"]["Id"];
            try
            {
                var id = NovoPedido(9, "Transp " + Guid.NewGuid().ToString("N").Substring(0, 6), frete);
                _app.Tocar("Veja todos os pedidos");

                var tela = _app.Tocar($"tap: #{id} |");
                Assert.Contains($"== Pedido #{id} (ViewPedidoAguardandoFrete)", tela);
                tela = _app.Tocar("R$ 0.00");
                Assert.Contains("(ViewPedidoEditarFrete)", tela);
                _app.Executar($"type {_app.Numero("entry \"Valor do Frete\"")} 1250");
                tela = _app.Tocar("button: CONFIRMAR");
                Assert.Contains("R$ 52.40", tela);
                tela = _app.Tocar("CONFIRMAR FRETE");

                Assert.Contains("(ViewPedidoConcluido)", tela);
                var pedido = Pedido(id);
                Assert.Equal(14, pedido["IdStatusPedido"].Value<int>());
                Assert.Equal(12.50m, pedido["ValorEntrega"].Value<decimal>());
                Assert.Equal(52.40m, pedido["Total"].Value<decimal>());
            }
            finally
            {
                Api("PUT", $"v1/frete/{frete}/alternarfreteativo", new { Value = false });
            }
        }

        [Fact]
        public void Detalhe_MostraCompartilhaCopiaEChamaNoWhatsApp()
        {
            _app.Menu();
            var nome = "Detalhe " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var id = NovoPedido(2, nome, observacao: "Entregar à tarde");
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Tocar($"tap: #{id} |");
            Assert.Contains(nome, tela);
            Assert.Contains("Total: R$ 39.90", tela);
            Assert.Contains("Entregar à tarde", tela);

            tela = _app.Tocar("toolbar: Compartilhar");
            Assert.Contains($"[share] Compartilhando o pedido #{id}:", tela);
            lock (Banco)
            {
                Assert.Contains(Banco.Lista("Compartilhamentos"), c => c.Value<int?>("IdPedido") == id);
            }
            tela = _app.Tocar("button: COPIAR");
            Assert.Contains("[clipboard] Entregar à tarde", tela);
            Assert.Contains("[snackbar] Copiado", tela);
            tela = _app.Tocar("CHAMAR NO WHATSAPP");
            Assert.Contains("[browser] https://wa.me/5511988887777", tela);
        }

        [Fact]
        public void MudarStatusNoDetalhe_ConfirmaPagamento()
        {
            _app.Menu();
            var id = NovoPedido(10, "Pagto " + Guid.NewGuid().ToString("N").Substring(0, 6));
            _app.Tocar("Veja todos os pedidos");
            _app.Tocar($"tap: #{id} |");

            var tela = _app.Tocar("ALTERAR STATUS");
            Assert.Contains("Defina o Status do Pedido", tela);
            tela = _app.Tocar("CONFIRMAR PAGAMENTO");

            Assert.Equal(2, Status(id));
            Assert.DoesNotContain("(ViewPedidoDetalhe)", tela);
        }

        [Fact]
        public void MudarStatusNoDetalhe_CancelaSoConfirmadoESoNosStatusPermitidos()
        {
            _app.Menu();
            var pago = NovoPedido(2, "Cancela " + Guid.NewGuid().ToString("N").Substring(0, 6));
            var aberto = NovoPedido(14, "Aberto " + Guid.NewGuid().ToString("N").Substring(0, 6));
            _app.Tocar("Veja todos os pedidos");

            _app.Tocar($"tap: #{pago} |");
            var tela = _app.Tocar("ALTERAR STATUS");
            Assert.Contains("Você deseja confirmar o cancelamento do pedido?", tela);
            tela = _app.Executar("cancel");
            Assert.Contains($"Pedido #{pago} (ViewPedidoDetalhe)", tela);
            Assert.Equal(2, Status(pago));
            _app.Tocar("ALTERAR STATUS");
            _app.Executar("ok");
            Assert.Equal(6, Status(pago));

            _app.Menu();
            _app.Tocar("Veja todos os pedidos");
            tela = _app.Tocar($"tap: #{aberto} |");
            Assert.Contains("ALTERAR STATUS (disabled)", tela);
        }

        #region Apoio

        /// <summary>
        /// An order as the store's checkout leaves it, made through the backend's order endpoints: one product, a
        /// new customer (none when nome is null), a freight and the status.
        /// </summary>
        private int NovoPedido(int status, string nome, int frete = Retirada, string observacao = null)
        {
            var cliente = nome == null ? 0 : (int)Api("POST", "v3/cliente/completo", new { Nome = nome, Telefone = "(11) 98888-7777" });
            var id = (int)Api("POST", "v2/Pedido/CadastrarPedido")["IdPedido"];
            Api("POST", "v3/Pedidov3/CadastrarPedidoDetalhe", new { IdPedido = id, IdProduto = 1, IdGrade = 1, Nome = "Shampoo Hidratante 300ml", Quantidade = 1, PrecoUnitario = 39.90m });
            Api("PUT", "v2/Pedido/AtualizarPedido", new { IdPedido = id, IdCliente = cliente, NomeCliente = nome, IdFrete = frete, Observacao = observacao, Endereco = "Rua A", Numero = "5", Cidade = "São Paulo", Estado = "SP" });
            Api("POST", $"v3/PedidoV3/CadastrarPedidoFrete?IdPedido={id}", new { ShippingMode = new { IdShippingMode = frete, DeliveryTime = "0" }, valueShipping = 0 });
            if (status != 7)
                Api("PUT", $"v2/Pedido/AlteraStatus?IdPedido={id}&IdStatusPedido={status}");
            return id;
        }

        /// <summary>Calls the backend with the session the app holds.</summary>
        private JToken Api(string verbo, string caminho, object corpo = null)
        {
            string token;
            lock (Banco)
            {
                token = Banco.Sessoes.Last(s => s.Value.IdUsuario == 1 && s.Value.Expira > DateTime.Now).Key;
            }
            using var http = new HttpClient();
            using var pedido = new HttpRequestMessage(new HttpMethod(verbo), Backend.Program.UrlBase(_app.Servidor) + "/pedido.commerce-api.example/api/" + caminho);
            pedido.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (corpo != null)
                pedido.Content = new StringContent(JsonConvert.SerializeObject(corpo), Encoding.UTF8, "application/json");
            var resposta = http.Send(pedido);
            Assert.True(resposta.IsSuccessStatusCode, caminho);
            return JToken.Parse(resposta.Content.ReadAsStringAsync().Result);
        }

        private JObject Pedido(int id)
        {
            lock (Banco)
            {
                return (JObject)Banco.Lista("Pedidos").FirstOrDefault(p => p["IdPedido"].Value<int>() == id)?.DeepClone();
            }
        }

        private int Status(int id) => Pedido(id)["IdStatusPedido"].Value<int>();

        private int Contar(int status)
        {
            lock (Banco)
            {
                return Banco.Onde("Pedidos", "IdVendedorUsuario", 1).Count(p => p["IdStatusPedido"].Value<int>() == status);
            }
        }

        private static string Linha(string tela, string texto) => tela.Split('\n').Last(l => l.Contains(texto)).TrimEnd();

        /// <summary>The number of the first element holding texto after the line holding ancora.</summary>
        private int NumeroApos(string ancora, string texto)
        {
            var linhas = _app.Tela.Split('\n');
            var inicio = Array.FindLastIndex(linhas, l => l.Contains(ancora));
            var linha = linhas.Skip(inicio + 1).First(l => l.Contains(texto));
            return int.Parse(Regex.Match(linha, @"\[(\d+)\]").Groups[1].Value);
        }

        /// <summary>The calendar's day cells in order (the month shown starts at the first cell holding 1).</summary>
        private (int Numero, int Dia)[] Celulas() =>
            Regex.Matches(_app.Tela, @"\[(\d+)\] tap: (\d+)\r?$", RegexOptions.Multiline)
                .Select(m => (int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value))).ToArray();

        private void TocarDia(int dia)
        {
            var celulas = Celulas();
            var primeiro = Array.FindIndex(celulas, c => c.Dia == 1);
            _app.Executar("tap " + celulas[primeiro + dia - 1].Numero);
        }

        #endregion
    }
}
