using System;
using System.Linq;
using Backend;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// The sales dashboard (J65) moved to the month before the seeded orders with the period slider's arrows.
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
            var mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            _app.Menu();
            _app.Tocar("refresh");
            _app.Tocar("Suas vendas em");

            var tela = _app.Tocar("\uf053");

            var pedidos = Banco.Lista("Pedidos").Where(p => p.I("IdVendedorUsuario") == 1 && new[] { 2, 4, 5, 12 }.Contains(p.I("IdStatusPedido"))
                && p.Data("DataHora")?.Month == mes.Month && p.Data("DataHora")?.Year == mes.Year).ToList();
            Assert.Contains($"item: {AppHarness.Idioma.DateTimeFormat.GetMonthName(mes.Month)}/{mes.Year} | ", tela);
            Assert.Contains(pedidos.Sum(p => p.D("Total")).ToString("0.00", AppHarness.Idioma), tela.Split('\n').Single(l => l.StartsWith("item: ") && l.Contains($"/{mes.Year} | ")));
            Assert.Contains($"Total de Pedidos\n{pedidos.Count}\n", tela);
            Assert.Contains($"Quantidade de Itens\n{pedidos.Sum(p => p["Produtos"].Sum(l => l.I("Quantidade")))}\n", tela);
        }
    }
}
