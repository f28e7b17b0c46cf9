/*
 * Drives the app's selling screens through the shared AppHarness and checks both the screen dump
 * and the order records in the Banco service. Each test creates its own product or customer with a
 * random name directly in Banco, opens the order editor from the menu, then sends text commands
 * ("tap", "type", "ok", "cancel", "back"). The numeric targets of those commands are read from the
 * current screen by DepoisDe or _app.Numero. PedidoNaTela maps the order number on screen to the
 * stored order object, and later assertions on that object see the edits the app makes. All tests
 * share one app and one Banco through the xUnit collection, so any data a test removes is put
 * back, and setup such as GarantirPagamento only acts when the data is missing.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Backend;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// Selling. The order editor (ViewModelPedidoEditar) from "Vender", the product list and the
    /// customer list, against the orders the backend stand-in keeps.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class VendaTests
    {
        /// <summary>
        /// Store id used to filter payment methods and as IdVendedorUsuario on every product and
        /// customer these tests insert.
        /// </summary>
        private const int Loja = 1;

        private readonly AppHarness _app;

        public VendaTests(AppHarness app)
        {
            _app = app;
        }

        /// <summary>
        /// Resolved from the server's service provider on each access; GetRequiredService throws if
        /// Banco is not registered.
        /// </summary>
        private Banco Banco => _app.Servidor.Services.GetRequiredService<Banco>();

        [Fact]
        public void Vender_AbreNovoPedido()
        {
            AbrirNovoPedido();

            Assert.Contains("== Novo Pedido (ViewPedidoEditar)", _app.Tela);
            Assert.Contains("entry \"Nome do cliente\"", _app.Tela);
        }

        [Fact]
        public void Vender_SemMeioDePagamento_Avisa()
        {
            _app.Menu();
            // ToList fixes the removed records before the list changes, and the same records are
            // what the finally block puts back.
            var pagamentos = Banco.Onde("PagamentosOffline", "IdVendedorUsuario", Loja).ToList();
            Banco.Lista("PagamentosOffline").RemoveAll(pagamentos.Contains);
            try
            {
                var tela = _app.Tocar("| Vender |");

                Assert.Contains("!! Você  precisa autorizar o Meio de Pagamento.", tela);
                Assert.Contains("(ViewMainMenu)", _app.Executar("ok"));
            }
            finally
            {
                // Restores the payment methods even when an assertion fails, so later tests on the
                // shared app still reach the order editor; AddRange appends, so the records'
                // position in the list may change.
                Banco.Lista("PagamentosOffline").AddRange(pagamentos);
            }
        }

        [Fact]
        public void Pedido_NomeDigitadoEAdicionaProduto()
        {
            var produto = NovoProduto(25.50m, 5);
            AbrirNovoPedido();

            // The name typed first (its unfocus saves) is kept until the first product creates the order.
            Assert.DoesNotContain("crash", _app.Executar($"type {_app.Numero("entry \"Nome do cliente\"")} Cliente Balcão"));
            // The order gets a number only when the first product creates it, so PedidoNaTela can
            // only be called after this step.
            var tela = AdicionarProduto(produto);

            var pedido = PedidoNaTela();
            Assert.Equal("Cliente Balcão", pedido.S("NomeCliente"));
            Assert.Contains(produto.S("Nome"), tela);
            Assert.Contains($"== Pedido #{pedido.I("IdPedido")} (ViewPedidoEditar)", tela);
            var item = Assert.Single(pedido["Produtos"]);
            Assert.Equal(produto.I("IdProduto"), item.I("IdProduto"));
            Assert.Equal(1, item.I("Quantidade"));
            Assert.Equal(25.50m, pedido.D("Total"));
        }

        [Fact]
        public void Pedido_MudaQuantidadeERemoveItem()
        {
            var produto = NovoProduto(10m, 5);
            AbrirNovoPedido();
            AdicionarProduto(produto);
            var pedido = PedidoNaTela();

            // The first numbered control after the item row raises the quantity: 1 becomes 2, and
            // the total becomes 2 × 10 = 20.
            _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 1));
            Assert.Equal(2, pedido["Produtos"].Single().I("Quantidade"));
            Assert.Equal(20m, pedido.D("Total"));

            // The third control after the item row asks to remove it; the "ok" below confirms,
            // which leaves no items and a total of 0.
            Assert.Contains("!! Você deseja confirmar a exclusão do item?", _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 3)));
            var tela = _app.Executar("ok");
            Assert.DoesNotContain(produto.S("Nome"), tela);
            Assert.Empty(pedido["Produtos"]);
            Assert.Equal(0m, pedido.D("Total"));
        }

        [Fact]
        public void Pedido_QuantidadeAcimaDoEstoque_Desfaz()
        {
            var produto = NovoProduto(10m, 1);
            AbrirNovoPedido();
            AdicionarProduto(produto);
            var pedido = PedidoNaTela();

            // Stock is 1, so going from 1 to 2 is refused and the row still shows "| 1 |";
            // Regex.Escape keeps the product name literal inside the pattern.
            var tela = _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 1));
            Assert.Contains("Não foi possível incluir esta quantidade, o estoque é insuficiente.", tela);
            Assert.Matches(Regex.Escape(produto.S("Nome")) + @".*\| 1 \|", tela);

            // Below 1 the quantity stays 1; cancelling the removal keeps the item.
            _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 2));
            _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 3));
            Assert.Contains(produto.S("Nome"), _app.Executar("cancel"));
            Assert.Equal(1, pedido["Produtos"].Single().I("Quantidade"));
        }

        [Fact]
        public void Pedido_DefineERemoveCliente()
        {
            var cliente = NovoCliente();
            AbrirNovoPedido();

            // A search that finds nobody empties the list it had shown.
            _app.Executar("tap " + DepoisDe("entry \"Nome do cliente\"", 1));
            // The search first finds the customer and then finds nobody, so the empty result
            // proves that a list already on screen is cleared.
            _app.Executar($"type {_app.Numero("search")} {cliente.S("Nome")}");
            var busca = _app.Executar($"type {_app.Numero("search")} Ninguem Cadastrado");
            Assert.Contains("Não há clientes cadastrados", busca);
            Assert.DoesNotContain(cliente.S("Nome"), busca);
            _app.Executar($"type {_app.Numero("search")} {cliente.S("Nome")}");

            var tela = _app.Tocar("item: " + cliente.S("Nome"));

            var pedido = PedidoNaTela();
            Assert.Contains(cliente.S("Nome"), tela);
            Assert.DoesNotContain("entry \"Nome do cliente\"", tela);
            Assert.Equal(cliente.I("IdCliente"), pedido.V("Cliente").I("IdCliente"));
            Assert.Equal(cliente.S("Nome"), pedido.S("NomeCliente"));

            // The first control after the customer's phone line unlinks the customer: Cliente
            // becomes JSON null, NomeCliente becomes empty, and the name entry shows again.
            tela = _app.Executar("tap " + DepoisDe(cliente.S("Telefone"), 1));
            Assert.Contains("entry \"Nome do cliente\"", tela);
            Assert.Equal(JTokenType.Null, pedido["Cliente"].Type);
            Assert.Equal("", pedido.S("NomeCliente"));

            // A name typed with no customer linked is saved on the order.
            _app.Executar($"type {_app.Numero("entry \"Nome do cliente\"")} Cliente Avulso");
            Assert.Equal("Cliente Avulso", pedido.S("NomeCliente"));
        }

        [Fact]
        public void Pedido_EntregaComValor()
        {
            var produto = NovoProduto(30m, 5);
            AbrirNovoPedido();
            AdicionarProduto(produto);
            var pedido = PedidoNaTela();

            _app.Tocar("SELECIONAR FORMA DE ENTREGA");
            _app.Tocar("tap: Entregar");
            // The value uses a comma as the decimal separator; the total is 30 + 12.50 = 42.50.
            _app.Executar("type " + DepoisDe("Informe o valor do frete", 1) + " 12,50");
            var tela = _app.Tocar("button: CONFIRMAR");

            Assert.Contains("Entrega própria", tela);
            // 7 is the freight id the test expects after choosing "Entregar".
            Assert.Equal(7, pedido.I("IdFrete"));
            Assert.Equal(12.50m, pedido.D("ValorEntrega"));
            Assert.Equal(42.50m, pedido.D("Total"));

            // The pencil next to the delivery value edits it (the seller's own freight is set by hand).
            _app.Executar("tap " + DepoisDe("Frete:", 1));
            _app.Executar($"type {_app.Numero("entry \"Valor do Frete\"")} 8,00");
            tela = _app.Tocar("button: CONFIRMAR");
            Assert.Contains("R$ 38,00", tela);
            Assert.Equal(8m, pedido.D("ValorEntrega"));
            Assert.Equal(8m, pedido.V("FreteExterno").D("Valor"));
        }

        [Fact]
        public void Pedido_SelecaoDeEntrega_ExigeOpcaoERetiradaZera()
        {
            var produto = NovoProduto(30m, 5);
            AbrirNovoPedido();
            AdicionarProduto(produto);
            var pedido = PedidoNaTela();

            _app.Tocar("SELECIONAR FORMA DE ENTREGA");
            // Confirming with no option chosen raises an alert; the "ok" below dismisses it before
            // a choice is made.
            Assert.Contains("!! Selecione precisa selecionar uma opção de frete!", _app.Tocar("button: CONFIRMAR"));
            _app.Executar("ok");

            _app.Tocar("tap: Retirada na loja");
            _app.Tocar("button: CONFIRMAR");
            Assert.Equal("Retirada na loja", pedido.S("NomeFrete"));
            Assert.Equal(0m, pedido.D("ValorEntrega"));
            Assert.Equal(30m, pedido.D("Total"));
        }

        [Fact]
        public void Pedido_AplicaDesconto()
        {
            var produto = NovoProduto(50m, 5);
            AbrirNovoPedido();
            AdicionarProduto(produto);
            var pedido = PedidoNaTela();

            _app.Executar("tap " + DepoisDe("Aplicar Desconto:", 1));
            Assert.Contains("(ViewPedidoAplicarDesconto)", _app.Tela);
            // A 50,00 discount on a 50,00 order would leave 0, below the R$1,00 minimum, so it is
            // rejected; 10,00 is accepted and leaves 40.
            _app.Executar($"type {_app.Numero("entry")} 50,00");
            Assert.Contains("O valor total do pedido deve ser maior que R$1,00", _app.Tocar("button: Aplicar Desconto"));

            _app.Executar($"type {_app.Numero("entry")} 10,00");
            var tela = _app.Tocar("button: Aplicar Desconto");

            Assert.Contains("(ViewPedidoEditar)", tela);
            Assert.Equal(10m, pedido.D("DescontoTotalPedido"));
            Assert.Equal(40m, pedido.D("Total"));
        }

        [Fact]
        public void Pedido_ConcluiECompartilha()
        {
            // The customer is only a typed name.
            var produto = NovoProduto(19.90m, 5);
            AbrirNovoPedido();
            // The name is typed before any product exists, so it must survive until the order is
            // created.
            _app.Executar($"type {_app.Numero("entry \"Nome do cliente\"")} Helena Vasconcelos");
            AdicionarProduto(produto);
            _app.Tocar("SELECIONAR FORMA DE ENTREGA");
            _app.Tocar("tap: Retirada na loja");
            _app.Tocar("button: CONFIRMAR");
            var pedido = PedidoNaTela();

            var tela = _app.Tocar("CONCLUIR PEDIDO");

            Assert.Contains("(ViewPedidoConcluido)", tela);
            Assert.Contains("Pedido gerado com sucesso!", tela);
            // The tuple checks the status and the typed name in a single assertion.
            Assert.Equal((14, "Helena Vasconcelos"), (pedido.I("IdStatusPedido"), pedido.S("NomeCliente")));
            tela = _app.Tocar("Compartilhar Pedido");
            Assert.Contains($"[share] {pedido.I("IdPedido")}: Loja Demo - Pedido {pedido.S("UrlPedido")}", tela);
            // Sharing also leaves a record in Compartilhamentos for this order.
            Assert.Contains(Banco.Lista("Compartilhamentos"), c => c.I("IdPedido") == pedido.I("IdPedido"));
            Assert.DoesNotContain("(ViewPedidoConcluido)", _app.Tocar("Voltar aos Pedidos"));

            // A pickup order goes from "Em aberto" straight to delivered on the list's button.
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");
            var linha = $"tap: #{pedido.I("IdPedido")} |";
            // For a pickup order the row's button is "CONCLUIR PEDIDO"; tapping the first control
            // after the row sets status 12.
            Assert.Matches(@"\| Em aberto \|.*\| CONCLUIR PEDIDO$", Linha(linha));
            _app.Executar("tap " + DepoisDe(linha, 1));
            Assert.Equal(12, pedido.I("IdStatusPedido"));
        }

        [Fact]
        public void Pedido_ConcluidoComEntregaDespachaEConclui()
        {
            var produto = NovoProduto(22m, 5);
            AbrirNovoPedido();
            AdicionarProduto(produto);
            SelecionarCliente("Roberto Lima");
            _app.Tocar("SELECIONAR FORMA DE ENTREGA");
            _app.Tocar("tap: Entregar");
            _app.Executar("type " + DepoisDe("Informe o valor do frete", 1) + " 5,00");
            _app.Tocar("button: CONFIRMAR");
            var pedido = PedidoNaTela();
            Concluir();
            _app.Menu();
            _app.Tocar("Veja todos os pedidos");

            var linha = $"tap: #{pedido.I("IdPedido")} |";
            // Tapping the row opens the order, where "ALTERAR STATUS" is disabled; "back" returns
            // to the list.
            Assert.Contains("ALTERAR STATUS (disabled)", _app.Tocar(linha));
            _app.Executar("back");
            // An order with delivery shows "DESPACHAR" first; after one tap its status is 4 and
            // the row reads "Enviado".
            Assert.Matches(@"\| Em aberto \|.*\| DESPACHAR$", Linha(linha));
            _app.Executar("tap " + DepoisDe(linha, 1));
            Assert.Equal(4, pedido.I("IdStatusPedido"));
            Assert.Matches(@"\| Enviado \|.*\| CONCLUIR PEDIDO$", Linha(linha));
            // The second tap on the same row button waits 2 s, the same wait Concluir uses for the
            // command's double-tap guard.
            System.Threading.Thread.Sleep(2000);
            _app.Executar("tap " + DepoisDe(linha, 1));
            Assert.Equal(12, pedido.I("IdStatusPedido"));
        }

        [Fact]
        public void Pedido_Concluir_ValidaNaOrdem()
        {
            var produto = NovoProduto(15m, 5);
            var cliente = NovoCliente();
            AbrirNovoPedido();
            // With an empty order, both concluding and opening the discount screen stop at the
            // missing-product alert.
            Assert.Contains("!! Adicione um produto no pedido.", Concluir());
            _app.Executar("ok");
            Assert.Contains("!! Adicione um produto no pedido.", _app.Executar("tap " + DepoisDe("Aplicar Desconto:", 1)));
            _app.Executar("ok");
            AdicionarProduto(produto);
            var pedido = PedidoNaTela();

            // The checks run in this order: product, then name or customer, then delivery form.
            Assert.Contains("!! Informe um nome ou selecione um cliente.", Concluir());
            _app.Executar("ok");

            SelecionarCliente(cliente.S("Nome"));
            Assert.Contains("!! Não é possível concluir o pedido sem uma forma de entrega selecionada!", Concluir());
            _app.Executar("ok");

            // Removing the only item brings back the product alert, even though a customer is
            // already set.
            _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 3));
            _app.Executar("ok");
            Assert.Contains("!! Adicione um produto no pedido.", Concluir());
            _app.Executar("ok");

            AdicionarProduto(produto);
            _app.Tocar("SELECIONAR FORMA DE ENTREGA");
            _app.Tocar("tap: Entregar");
            _app.Tocar("button: CONFIRMAR");
            // "Entregar" confirmed with no value typed makes concluding ask about free freight;
            // "cancel" keeps the editor open and the status at 7.
            Assert.Contains("!! Confirma o pedido com frete grátis?", Concluir());
            Assert.Contains("(ViewPedidoEditar)", _app.Executar("cancel"));
            Assert.Equal(7, pedido.I("IdStatusPedido"));
        }

        [Fact]
        public void ProdutoLista_Vender()
        {
            var produto = NovoProduto(12m, 3);
            _app.Menu();
            GarantirPagamento();
            _app.Tocar("Gestão de Produtos");
            Buscar(produto.S("Nome"));

            // In the product list, the first control after the product row opens a new order that
            // already holds that product.
            var tela = _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 1));

            Assert.Contains("(ViewPedidoEditar)", tela);
            Assert.Contains(produto.S("Nome"), tela);
            Assert.Equal(produto.I("IdProduto"), PedidoNaTela()["Produtos"].Single().I("IdProduto"));
        }

        [Fact]
        public void ClienteLista_VenderEWhatsApp()
        {
            var cliente = NovoCliente();
            _app.Menu();
            GarantirPagamento();
            _app.Tocar("| Clientes |");
            _app.Executar("tap 1");
            _app.Executar($"type {_app.Numero("entry \"Nome")} {cliente.S("Nome")}");
            _app.Tocar("button: Filtrar");

            Assert.Contains("[browser] https://wa.me/55" + cliente.S("Telefone").Where(char.IsDigit).Aggregate("", (s, c) => s + c),
                _app.Executar("tap " + DepoisDe("item: " + cliente.S("Nome"), 1)));

            // The second control after the customer row opens a new order with that customer
            // linked.
            var tela = _app.Executar("tap " + DepoisDe("item: " + cliente.S("Nome"), 2));
            Assert.Contains("(ViewPedidoEditar)", tela);
            Assert.Contains(cliente.S("Nome"), tela);
            Assert.Equal(cliente.I("IdCliente"), PedidoNaTela().V("Cliente").I("IdCliente"));
        }

        /// <summary>Menu, an offline payment method (through the app) when the store has none, then "Vender".</summary>
        private void AbrirNovoPedido()
        {
            _app.Menu();
            // "Vender" refuses to open without an offline payment method, as
            // Vender_SemMeioDePagamento_Avisa shows, so one is ensured first.
            GarantirPagamento();
            _app.Tocar("| Vender |");
        }

        /// <summary>From the order editor: the search next to the name, the customer's name, the customer.</summary>
        private string SelecionarCliente(string nome)
        {
            // Returns the screen after the customer is chosen; the name must match a list item
            // exactly, or Tocar finds nothing.
            _app.Executar("tap " + DepoisDe("entry \"Nome do cliente\"", 1));
            _app.Executar($"type {_app.Numero("search")} {nome}");
            return _app.Tocar("item: " + nome);
        }

        /// <summary>The first line of the screen that holds the text.</summary>
        private string Linha(string texto) => _app.Tela.Split('\n').First(l => l.Contains(texto)).TrimEnd();

        /// <summary>
        /// Does nothing when store 1 already has an offline payment method; otherwise it registers
        /// "DINHEIRO" through the settings screens and returns to the menu.
        /// </summary>
        private void GarantirPagamento()
        {
            if (Banco.Onde("PagamentosOffline", "IdVendedorUsuario", Loja).Any())
                return;
            _app.Tocar("| Configurações |");
            _app.Tocar("tap: Meios de Pagamento");
            _app.Tocar("item: Pagamento offline");
            // Taps the first element labelled "button: " on the offline payment screen, which
            // leads to the entry for the method's name.
            _app.Executar("tap " + _app.Numero("button: "));
            _app.Executar($"type {_app.Numero("entry")} DINHEIRO");
            _app.Tocar("button: CADASTRAR");
            _app.Menu();
        }

        /// <summary>From the order editor: the cart button, the product search, "Adicionar".</summary>
        private string AdicionarProduto(JObject produto)
        {
            // The cart button is the numbered element just before "SELECIONAR FORMA DE ENTREGA",
            // so this relies on the editor numbering those two controls one after the other.
            _app.Executar("tap " + (_app.Numero("SELECIONAR FORMA DE ENTREGA") - 1));
            Buscar(produto.S("Nome"));
            return _app.Executar("tap " + DepoisDe("item: " + produto.S("Nome"), 1));
        }

        /// <summary>Taps "CONCLUIR PEDIDO" once the command's double-tap guard (2 s) has passed.</summary>
        private string Concluir()
        {
            // Waiting 2 s first keeps the tap from being dropped by the guard after an earlier
            // tap.
            System.Threading.Thread.Sleep(2000);
            return _app.Tocar("CONCLUIR PEDIDO");
        }

        private void Buscar(string nome)
        {
            // Taps the element shown as "U+F002" in the screen dump, which opens the search field
            // typed into next.
            _app.Executar("tap " + _app.Numero("U+F002"));
            _app.Executar($"type {_app.Numero("search")} {nome}");
        }

        /// <summary>The number of the n-th numbered element after the first line holding the text.</summary>
        private int DepoisDe(string texto, int n)
        {
            var linhas = _app.Tela.Split('\n');
            // Starts from the last "==" header, so only the newest screen section in the dump is
            // searched.
            var inicio = Array.FindLastIndex(linhas, l => l.StartsWith("=="));
            var posicao = Array.FindIndex(linhas, inicio, l => l.Contains(texto));
            // Collects the "[n]" numbers of the lines after the match and takes the n-th, counting
            // from 1; for the lines "item: X", "[5]", "[6]", "[7]", n = 3 gives 7. ElementAt
            // throws if fewer than n numbered lines follow.
            return linhas.Skip(posicao + 1).Select(l => Regex.Match(l, @"^\s*\[(\d+)\]")).Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).ElementAt(n - 1);
        }

        private JObject PedidoNaTela()
        {
            var tela = _app.Tela;
            Assert.Matches(@"Pedido #\d+", tela);
            // The last "Pedido #" match is used when the screen shows that text more than once;
            // the id is then looked up in the Pedidos records.
            var id = int.Parse(Regex.Matches(tela, @"Pedido #(\d+)").Last().Groups[1].Value);
            return Banco.Achar("Pedidos", "IdPedido", id);
        }

        private JObject NovoProduto(decimal preco, int estoque)
        {
            // Eight hex characters from a new Guid keep product names distinct across tests
            // sharing Banco, so a search by name matches one product.
            var produto = Banco.Inserir("Produtos", "IdProduto", new JObject
            {
                ["IdVendedorUsuario"] = Loja, ["Nome"] = "Venda " + Guid.NewGuid().ToString("N").Substring(0, 8), ["Ativo"] = true,
                ["DataCadastro"] = DateTime.Now, ["OrigemCadastro"] = 1, ["Imagens"] = new JArray()
            });
            // The grade is built after insertion because it needs the generated IdProduto; its
            // single entry holds the price and stock the tests rely on.
            produto["Grades"] = new JArray(new JObject
            {
                ["IdGrade"] = Banco.Proximo("IdGrade"), ["IdProduto"] = produto.I("IdProduto"), ["Ativo"] = true,
                ["Preco"] = preco, ["PrecoPromocional"] = 0m, ["Estoque"] = estoque
            });
            return produto;
        }

        /// <summary>
        /// The customer gets a unique random name and a phone number in the "(11) 9xxxx-xxxx"
        /// shape, which the WhatsApp test turns into digits.
        /// </summary>
        private JObject NovoCliente() => Banco.Inserir("Clientes", "IdCliente", new JObject
        {
            ["IdVendedorUsuario"] = Loja, ["Nome"] = "Cliente " + Guid.NewGuid().ToString("N").Substring(0, 8),
            ["Telefone"] = $"(11) 9{new Random().Next(1000, 9999)}-{new Random().Next(1000, 9999)}", ["DataCadastro"] = DateTime.Now
        });
    }
}
