using System;
using System.Globalization;
using System.Linq;
using Backend;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// The sales dashboard (J65) moved to another month with the period slider's arrows.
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

        /// <summary>A paid order of the seeded seller at that moment, with that many items.</summary>
        private void VendaPaga(DateTime quando, int itens)
        {
            var valor = 100 + new Random().Next(100, 9999) / 100m;
            lock (Banco)
            {
                Banco.Inserir("Pedidos", "IdPedido", new JObject
                {
                    ["IdVendedorUsuario"] = 1, ["IdUsuario"] = 1, ["IdPerfilUsuario"] = 1, ["IdProprietario"] = 1, ["NomeVendedor"] = "Vendedora Demo",
                    ["EmailVendedor"] = AppHarness.Email, ["NomeCliente"] = "Cliente " + Guid.NewGuid().ToString("N").Substring(0, 6), ["Cliente"] = null,
                    ["TotalProdutos"] = valor, ["ValorEntrega"] = 0m, ["Total"] = valor, ["DescontoTotalPedido"] = 0m, ["HashPedido"] = Guid.NewGuid().ToString("N"),
                    ["DataHora"] = quando, ["IdFrete"] = 0, ["NumeroParcela"] = 0, ["OrigemPedido"] = "App", ["IdStatusPedido"] = 2, ["StatusPedido"] = "Pago",
                    ["PedidoStatus"] = new JArray(new JObject { ["IdStatusPedido"] = 2, ["DataHora"] = quando, ["DescricaoStatus"] = "Pago" }),
                    ["Produtos"] = new JArray(new JObject { ["IdPedidoDetalhe"] = Banco.Proximo("IdPedidoDetalhe"), ["IdProduto"] = 1, ["Quantidade"] = itens, ["PrecoUnitario"] = valor / itens, ["PrecoTotal"] = valor })
                });
            }
        }

        [Fact]
        public void SuasVendas_MesAnterior()
        {
            var mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            VendaPaga(DateTime.Now, 1);
            VendaPaga(mes.AddDays(9).AddHours(15), 7);
            _app.Menu();
            _app.Tocar("refresh");
            _app.Tocar("Suas vendas em");

            var tela = _app.Tocar("\uf053");

            var pedidos = Banco.Lista("Pedidos").Where(p => p.I("IdVendedorUsuario") == 1 && p.I("IdStatusPedido") != 7 && p.I("IdStatusPedido") != 6
                && p.Data("DataHora")?.Month == mes.Month && p.Data("DataHora")?.Year == mes.Year).ToList();
            Assert.Contains($"item: {CultureInfo.CurrentUICulture.DateTimeFormat.GetMonthName(mes.Month)}/{mes.Year} | ", tela);
            Assert.Contains(pedidos.Sum(p => p.D("Total")).ToString("0.00", CultureInfo.CurrentCulture), tela.Split('\n').Single(l => l.StartsWith("item: ") && l.Contains($"/{mes.Year} | ")));
            Assert.Contains($"Total de Pedidos\n{pedidos.Count}\n", tela);
            Assert.Contains($"Quantidade de Itens\n{pedidos.Sum(p => p["Produtos"].Sum(l => l.I("Quantidade")))}\n", tela);
            Assert.Contains("item: 10 ", tela);
        }
    }
}
