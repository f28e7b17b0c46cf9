/*
 * Checks the sales dashboard against sales computed from the backend store. Vendas selects seller
 * 1's orders in the paid statuses for one month, deep-copied under a lock on Banco, and each test
 * compares order counts, item quantities and totals with the screen text. AbrirSuasVendas logs in,
 * taps refresh on the menu and opens the dashboard; from there one test switches to the previous
 * month and another opens one day's statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Backend;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// The sales dashboard on the seeded sales, its month switch and the day statement.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class SuasVendasTests
    {
        private readonly AppHarness _app;

        public SuasVendasTests(AppHarness app)
        {
            _app = app;
        }

        private Banco Banco => _app.Servidor.Services.GetRequiredService<Banco>();

        [Fact]
        public void SuasVendas_MesAnterior()
        {
            var mes = DateTime.Today.AddMonths(-1);
            AbrirSuasVendas();

            // The assert that follows shows this control switches the dashboard to the previous
            // month.
            var tela = _app.Tocar("\uf053");

            var pedidos = Vendas(mes);
            Assert.Contains($"item: {AppHarness.Idioma.DateTimeFormat.GetMonthName(mes.Month)}/{mes.Year} | ", tela);
            // The month total is the sum of its orders' Total, formatted with the harness culture
            // and found on the single item line for that month and year.
            Assert.Contains(pedidos.Sum(p => p.D("Total")).ToString("0.00", AppHarness.Idioma), tela.Split('\n').Single(l => l.StartsWith("item: ") && l.Contains($"/{mes.Year} | ")));
            Assert.Contains($"Total de Pedidos\n{pedidos.Count}\n", tela);
            // Item quantity sums Quantidade over every product line of every order.
            Assert.Contains($"Quantidade de Itens\n{pedidos.Sum(p => p["Produtos"].Sum(l => l.I("Quantidade")))}\n", tela);
        }

        [Fact]
        public void SuasVendas_MesAtualComExtratoDiario()
        {
            var tela = AbrirSuasVendas();

            Assert.Contains("(ViewSuasVendas)", tela);
            var pedidos = Vendas(DateTime.Today);
            Assert.Contains($"Total de Pedidos\n{pedidos.Count}\n", tela);
            Assert.Contains($"Quantidade de Itens\n{pedidos.Sum(p => p["Produtos"].Sum(l => l.I("Quantidade")))}\n", tela);
            Assert.Contains("EXTRATO DE PEDIDOS PAGOS", tela);
            // The first sale's day, as two digits, appears as a statement row.
            Assert.Contains($"item: {pedidos[0].Data("DataHora"):dd} ", tela);
        }

        [Fact]
        public void Extrato_PedidosPagosDoDia()
        {
            // Uses the day of the last sale in store order; Last throws if the month has no sales.
            var dia = Vendas(DateTime.Today).Last().Data("DataHora").Value.Date;
            var tela = AbrirSuasVendas();
            // The day total is the second field of that statement row, kept as displayed so the
            // detail screen can be compared with the dashboard text.
            var total = tela.Split('\n').Single(l => l.Contains($"] item: {dia:dd} ")).Split(" | ")[1];

            tela = _app.Tocar($"item: {dia:dd} ");

            Assert.Contains("(ViewExtratoDetalhes)", tela);
            var pedidos = Vendas(DateTime.Today).Where(p => p.Data("DataHora").Value.Date == dia).ToList();
            Assert.Contains($"\n{total}\n", tela);
            // Both sides are lists of sorted 'item: #id - ' prefixes, so the detail must hold
            // exactly that day's paid orders, in any display order.
            Assert.Equal(pedidos.Select(p => $"item: #{p.I("IdPedido")} - ").OrderBy(l => l), tela.Split('\n').Where(l => l.StartsWith("item: #")).Select(l => l.Substring(0, l.IndexOf(" - ") + 3)).OrderBy(l => l));
            foreach (var venda in pedidos)
            {
                var linha = tela.Split('\n').Single(l => l.Contains($"item: #{venda.I("IdPedido")} - "));
                Assert.Contains(venda.S("NomeCliente"), linha);
                Assert.EndsWith(venda.D("Total").ToString("0.00", AppHarness.Idioma), linha.TrimEnd());
            }
        }

        /// <summary>The seeded store's sales in the month of that date: the paid orders the day statement lists (2, 4, 5, 12).</summary>
        private List<JObject> Vendas(DateTime mes)
        {
            lock (Banco)
            {
                // Month and year must both match, and an order with no DataHora drops out because
                // its null comparison is false.
                return Banco.Lista("Pedidos").Where(p => p.I("IdVendedorUsuario") == 1 && new[] { 2, 4, 5, 12 }.Contains(p.I("IdStatusPedido"))
                    && p.Data("DataHora")?.Month == mes.Month && p.Data("DataHora")?.Year == mes.Year).Select(p => (JObject)p.DeepClone()).ToList();
            }
        }

        private string AbrirSuasVendas()
        {
            _app.Menu();
            _app.Tocar("refresh");
            return _app.Tocar("Suas vendas em");
        }
    }
}
