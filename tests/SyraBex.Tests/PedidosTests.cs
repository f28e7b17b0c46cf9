/*
 * Drives the running app through AppHarness on the order screens and checks both the rendered
 * screen text and the orders stored in the backend. Each test starts from the menu and moves by
 * tapping text found on the screen. Results are read from Banco, resolved from the harness server,
 * under a lock on that instance. Orders a test changes are fixed seeded ids held in the constants,
 * while orders that must be created or deleted are drafts made through Api with the bearer token
 * of the app's live session. Contar, Pedido and Status compute expected values from the stored
 * data instead of fixed numbers.
 */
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
    /// The order list (status counts, filters), opening an order, deleting a draft, confirming
    /// carrier freight and the detail screen, on the orders the web store took (seeded in the backend stand-in).
    /// Drafts are made through the backend's order endpoints with the session the app logged in with.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class PedidosTests
    {
        // The web store's orders in stubs/Backend/seed.json; each test that changes an order's status has its own.
        private const int AguardandoPagamento = 102, PagoMariana = 103, PagoRoberto = 104, AguardandoFreteJuliana = 105,
            AguardandoFreteCarlos = 106, EnviadoMariana = 107, Entregue = 108, Pendente = 110;

        private readonly AppHarness _app;

        public PedidosTests(AppHarness app)
        {
            _app = app;
        }

        /// <summary>
        /// Resolved on each use from the harness server's services; every read in this class locks
        /// this instance before touching its lists.
        /// </summary>
        private Backend.Banco Banco => _app.Servidor.Services.GetRequiredService<Backend.Banco>();

        [Fact]
        public void Lista_ContagemPorStatusEFiltroDoStatus()
        {
            _app.Menu();

            var tela = _app.Tocar("Veja todos os pedidos");

            Assert.Contains("(ViewPedidoListaV2)", tela);
            // Each status row ends with its count, and Contar(13) and Contar(9) give the stored
            // counts for the status ids this test pairs with these rows.
            Assert.EndsWith("| " + Contar(13), Linha(tela, "| Pendente |"));
            Assert.EndsWith("| " + Contar(9), Linha(tela, "| Aguardando frete |"));
            Assert.Contains($"tap: #{Pendente} |", tela);

            // Tapping a status row applies it as a filter: the row then offers Limpar Filtro and
            // every remaining order line ends with that status name.
            tela = _app.Tocar("| Pendente |");

            Assert.Contains("Limpar Filtro", Linha(tela, "| Pendente |"));
            Assert.Contains($"tap: #{Pendente} |", tela);
            Assert.All(tela.Split('\n').Where(l => l.Contains("tap: #")), l => Assert.EndsWith("| Pendente", l.TrimEnd()));
        }

        [Fact]
        public void Lista_RolarAteOFimCarregaAProximaPagina()
        {
            _app.Menu();
            // Adds drafts until the seller has more than 30 orders, so the list needs a second
            // page; the condition reads the store again after each draft.
            while (Contar(null) <= 30)
                NovoRascunho();

            var tela = _app.Tocar("Veja todos os pedidos");
            // Only the first 30 orders are listed before scrolling.
            Assert.Equal(30, tela.Split('\n').Count(l => l.Contains("] item: #")));

            tela = _app.Executar("scroll");
            // Scrolling to the end loads one more page, so the count grows to 60 or to the total
            // when fewer remain; with 31 orders it is 31.
            Assert.Equal(Math.Min(Contar(null), 60), tela.Split('\n').Count(l => l.Contains("] item: #")));
        }

        [Fact]
        public void Filtro_PorNomeDoCliente()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");

            // The assert after this tap shows that this toolbar icon opens ViewPedidoBusca.
            var tela = _app.Tocar("toolbar: icon U+F0B0");
            Assert.Contains("(ViewPedidoBusca)", tela);
            // Numero gives the control number of the entry labelled Nome do cliente, so the type
            // command can address it.
            _app.Executar($"type {_app.Numero("entry \"Nome do cliente\"")} Mariana");
            tela = _app.Tocar("APLICAR FILTRO");

            Assert.Contains("(ViewPedidoListaV2)", tela);
            Assert.Contains($"tap: #{PagoMariana} |", tela);
            Assert.Contains($"tap: #{EnviadoMariana} |", tela);
            Assert.DoesNotContain($"tap: #{AguardandoPagamento} |", tela);
        }

        [Fact]
        public void Filtro_DatasForaDeOrdem()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");
            _app.Tocar("toolbar: icon U+F0B0");

            // Start date today (the end date follows it), then an end date before it.
            _app.Executar("tap 3");
            // Tapping control 3 opened the start-date calendar; TocarDia picks today's cell by
            // counting from the month's first day.
            TocarDia(DateTime.Today.Day);
            var tela = _app.Tocar("button: Ok");
            Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), Linha(tela, "[4] entry"));
            _app.Executar("tap 5");
            _app.Executar("tap " + Celulas()[0].Numero);
            tela = _app.Tocar("button: Ok");

            // The picker rejects the earlier end date with this message, and after it is dismissed
            // the end date entry still holds today.
            Assert.Contains("A data final não pode ser maior que a data inicial!", tela);
            _app.Executar("ok");
            Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), Linha(_app.Tela, "[4] entry"));
        }

        [Fact]
        public void AbrirPedido_PagoAbreDetalhe()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Tocar($"tap: #{PagoRoberto} |");

            Assert.Contains($"== Pedido #{PagoRoberto} (ViewPedidoDetalhe)", tela);
            Assert.Contains("Pago", tela);
        }

        [Fact]
        public void AbrirPedido_QueNaoExisteMais_Avisa()
        {
            _app.Menu();
            var id = NovoRascunho();
            _app.Tocar("Veja todos os pedidos");
            // The draft is deleted in the backend after the list has loaded, so its line is still
            // on screen but the order no longer exists.
            Api("DELETE", $"v2/Pedido/DeletarRascunhoPedido/{id}");

            // Opening it then fails with a message and, once the message is dismissed, leaves the
            // user on the list.
            var tela = _app.Tocar($"tap: #{id} |");

            Assert.Contains("Não foi possível abrir os dados do pedido nesse momento.", tela);
            _app.Executar("ok");
            Assert.Contains("(ViewPedidoListaV2)", _app.Tela);
        }

        [Fact]
        public void ExcluirRascunho_SaiDoBackendEDaLista()
        {
            _app.Menu();
            var id = NovoRascunho();
            _app.Tocar("Veja todos os pedidos");
            var tela = _app.Tocar($"tap: #{id} |");
            // A draft opens in the editor rather than the detail screen, and the delete action
            // used next is on that editor.
            Assert.Contains($"== Pedido #{id} (ViewPedidoEditar)", tela);

            tela = _app.Tocar("toolbar: icon U+F1F8");
            Assert.Contains($"Deseja excluir o rascunho do pedido #{id} ?", tela);
            // Confirming deletes the draft in the backend; the list reloads without it, and Pedido
            // returns null because no stored order has that id.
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
            var rascunho = NovoRascunho();
            _app.Tocar("Veja todos os pedidos");

            _app.Tocar($"tap: #{rascunho} |");
            _app.Tocar("toolbar: icon U+F1F8");
            // Cancelling the confirmation keeps the editor open and leaves the draft's stored
            // status at 7.
            var tela = _app.Executar("cancel");
            Assert.Contains($"Pedido #{rascunho} (ViewPedidoEditar)", tela);
            Assert.Equal(7, Status(rascunho));

            _app.Executar("back");
            _app.Tocar($"tap: #{AguardandoFreteCarlos} |");
            _app.Tocar("toolbar: icon U+F1F8");
            // For an order that is not a draft the delete is confirmed but fails: the app shows
            // its network error text and the stored status stays 9.
            tela = _app.Executar("ok");
            Assert.Contains("Erro na rede, por favor tente novamente.", tela);
            _app.Executar("ok");
            Assert.Equal(9, Status(AguardandoFreteCarlos));
        }

        [Fact]
        public void AguardandoFrete_InformaValorEConfirma()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Tocar($"tap: #{AguardandoFreteJuliana} |");
            Assert.Contains($"== Pedido #{AguardandoFreteJuliana} (ViewPedidoAguardandoFrete)", tela);
            // R$ 0,00 is the freight value shown on the screen, and tapping it opens the freight
            // editor.
            tela = _app.Tocar("R$ 0,00");
            Assert.Contains("(ViewPedidoEditarFrete)", tela);
            // The entry takes digits as cents: typing 1250 gives 12.50, as the ValorEntrega assert
            // below shows.
            _app.Executar($"type {_app.Numero("entry \"Valor do Frete\"")} 1250");
            tela = _app.Tocar("button: CONFIRMAR");
            // The total now includes the freight: 52.40 minus 12.50 leaves 39.90 for the rest of
            // the order.
            Assert.Contains("R$ 52,40", tela);
            tela = _app.Tocar("CONFIRMAR FRETE");

            Assert.Contains("(ViewPedidoConcluido)", tela);
            var pedido = Pedido(AguardandoFreteJuliana);
            // Confirming the freight moves the order to status 14 and stores the freight and the
            // new total, read back here from the store.
            Assert.Equal(14, pedido["IdStatusPedido"].Value<int>());
            Assert.Equal(12.50m, pedido["ValorEntrega"].Value<decimal>());
            Assert.Equal(52.40m, pedido["Total"].Value<decimal>());
        }

        [Fact]
        public void Detalhe_MostraCompartilhaCopiaEChamaNoWhatsApp()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");

            var tela = _app.Tocar($"tap: #{Entregue} |");
            Assert.Contains("Roberto Lima", tela);
            Assert.Contains("Total: R$ 65,60", tela);
            Assert.Contains("Entregar à tarde", tela);

            tela = _app.Tocar("toolbar: Compartilhar");
            Assert.Contains($"[share] Compartilhando o pedido #{Entregue}:", tela);
            // Sharing is also recorded in the Compartilhamentos list, read under the Banco lock
            // like every other store read.
            lock (Banco)
            {
                Assert.Contains(Banco.Lista("Compartilhamentos"), c => c.Value<int?>("IdPedido") == Entregue);
            }
            tela = _app.Tocar("button: COPIAR");
            Assert.Contains("[clipboard] Entregar à tarde", tela);
            Assert.Contains("[snackbar] Copiado", tela);
            // The screen log records the WhatsApp link being opened in the browser.
            tela = _app.Tocar("CHAMAR NO WHATSAPP");
            Assert.Contains("[browser] https://wa.me/5511988887777", tela);
        }

        [Fact]
        public void MudarStatusNoDetalhe_ConfirmaPagamento()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");
            _app.Tocar($"tap: #{AguardandoPagamento} |");

            var tela = _app.Tocar("ALTERAR STATUS");
            Assert.Contains("Defina o Status do Pedido", tela);
            // Confirming payment from the status dialog sets status 2 and navigates away from the
            // detail screen.
            tela = _app.Tocar("CONFIRMAR PAGAMENTO");

            Assert.Equal(2, Status(AguardandoPagamento));
            Assert.DoesNotContain("(ViewPedidoDetalhe)", tela);
        }

        [Fact]
        public void MudarStatusNoDetalhe_CancelaSoConfirmado()
        {
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");

            _app.Tocar($"tap: #{PagoMariana} |");
            var tela = _app.Tocar("ALTERAR STATUS");
            // For this order ALTERAR STATUS only asks to confirm a cancellation: cancel keeps
            // status 2, and ok sets it to 6.
            Assert.Contains("Você deseja confirmar o cancelamento do pedido?", tela);
            tela = _app.Executar("cancel");
            Assert.Contains($"Pedido #{PagoMariana} (ViewPedidoDetalhe)", tela);
            Assert.Equal(2, Status(PagoMariana));
            _app.Tocar("ALTERAR STATUS");
            _app.Executar("ok");
            Assert.Equal(6, Status(PagoMariana));
        }

        #region Apoio

        /// <summary>A draft with one product, made through the order endpoints the editor calls.</summary>
        private int NovoRascunho()
        {
            // CadastrarPedido returns the new id, and the detail call adds one product line to it;
            // both go through Api, so a failed call fails the test with its path.
            var id = (int)Api("POST", "v2/Pedido/CadastrarPedido")["IdPedido"];
            Api("POST", "v3/Pedidov3/CadastrarPedidoDetalhe", new { IdPedido = id, IdProduto = 1, IdGrade = 1, Nome = "Shampoo Hidratante 300ml", Quantidade = 1, PrecoUnitario = 39.90m });
            return id;
        }

        /// <summary>Calls the backend with the session the app holds.</summary>
        private JToken Api(string verbo, string caminho, object corpo = null)
        {
            string token;
            lock (Banco)
            {
                // Takes the last unexpired session of user 1 in Sessoes; Last throws if there is
                // none, so Menu must have logged in first.
                token = Banco.Sessoes.Last(s => s.Value.IdUsuario == 1 && s.Value.Expira > DateTime.Now).Key;
            }
            using var http = new HttpClient();
            using var pedido = new HttpRequestMessage(new HttpMethod(verbo), Backend.Program.UrlBase(_app.Servidor) + "/pedido.commerce-api.example/api/" + caminho);
            pedido.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (corpo != null)
                pedido.Content = new StringContent(JsonConvert.SerializeObject(corpo), Encoding.UTF8, "application/json");
            // Sent synchronously; a non-success status fails the test with the path as the
            // message, and a successful body must parse as JSON.
            var resposta = http.Send(pedido);
            Assert.True(resposta.IsSuccessStatusCode, caminho);
            return JToken.Parse(resposta.Content.ReadAsStringAsync().Result);
        }

        private JObject Pedido(int id)
        {
            lock (Banco)
            {
                // Returns a deep copy, or null when no order has that id, so callers get a
                // snapshot that later writes do not change.
                return (JObject)Banco.Lista("Pedidos").FirstOrDefault(p => p["IdPedido"].Value<int>() == id)?.DeepClone();
            }
        }

        /// <summary>
        /// Throws when the order is gone, because Pedido then returns null.
        /// </summary>
        private int Status(int id) => Pedido(id)["IdStatusPedido"].Value<int>();

        /// <summary>The store's orders in that status, or all of them.</summary>
        private int Contar(int? status)
        {
            lock (Banco)
            {
                // Counts only the orders of seller user 1, and a null status counts all of them.
                return Banco.Onde("Pedidos", "IdVendedorUsuario", 1).Count(p => status == null || p["IdStatusPedido"].Value<int>() == status);
            }
        }

        /// <summary>
        /// Takes the last line containing the text, with trailing space trimmed; throws if no line
        /// matches.
        /// </summary>
        private static string Linha(string tela, string texto) => tela.Split('\n').Last(l => l.Contains(texto)).TrimEnd();

        /// <summary>The calendar's day cells in order (the month shown starts at the first cell holding 1).</summary>
        private (int Numero, int Dia)[] Celulas() =>
            Regex.Matches(_app.Tela, @"\[(\d+)\] tap: (\d+)\r?$", RegexOptions.Multiline)
                .Select(m => (int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value))).ToArray();

        private void TocarDia(int dia)
        {
            var celulas = Celulas();
            // Cells before the first cell for day 1 belong to the previous month, so the index
            // counts from there: cells 29, 30, 31, 1, 2 and on give first = 3, and day 5 is at
            // index 3 + 5 - 1 = 7.
            var primeiro = Array.FindIndex(celulas, c => c.Dia == 1);
            _app.Executar("tap " + celulas[primeiro + dia - 1].Numero);
        }

        #endregion
    }
}
