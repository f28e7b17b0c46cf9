/*
 * Exercises the settings area through the shared AppHarness: each test returns to the main menu
 * with Configuracoes, opens the "Configure seu APP" tile and optionally one item, acts on the
 * screen, then checks in Banco what was saved. The app and the store are shared by the whole
 * collection, so tests that change user 1 (Dono), gateways or locker rows undo it by toggling back
 * or in a finally block, leaving the state the next test expects. Objects returned by Banco are
 * compared after UI edits, so the tests rely on them reflecting those edits. Some steps sleep
 * IntervaloEntreToques between taps because the app ignores a command tapped again within 2 s.
 */
using System;
using System.IO;
using System.Linq;
using Backend;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// The settings menu, my data and password, the shop switches, payment gateways, delivery rules,
    /// Clique Retire lockers and share texts, driven from the main menu's "Configurações" tile.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class ConfigTests
    {
        /// <summary>
        /// The shared harness xUnit injects from the App collection.
        /// </summary>
        private readonly AppHarness _app;

        public ConfigTests(AppHarness app)
        {
            _app = app;
        }

        /// <summary>The app's async commands ignore a second tap within 2 s of the last one.</summary>
        private const int IntervaloEntreToques = 2100;

        /// <summary>
        /// Resolved from the running server's services on each use.
        /// </summary>
        private Banco Banco => _app.Servidor.Services.GetRequiredService<Banco>();

        /// <summary>
        /// Looked up again on every access, so each assert reads user 1 as it is at that moment.
        /// </summary>
        private JObject Dono => Banco.Achar("Usuarios", "IdUsuario", 1);

        /// <summary>
        /// The prefix plus six hex GUID characters, e.g. "Sala 3f9a1c", so text written by this
        /// test is told apart from earlier values.
        /// </summary>
        private static string Unico(string prefixo) => $"{prefixo} {Guid.NewGuid().ToString("N").Substring(0, 6)}";

        /// <summary>
        /// With a null item this returns the settings menu itself; otherwise it returns the screen
        /// after tapping the line "tap: &lt;item&gt;".
        /// </summary>
        private string Configuracoes(string item = null)
        {
            _app.Menu();
            var tela = _app.Tocar("Configure seu APP");
            return item == null ? tela : _app.Tocar("tap: " + item);
        }

        /// <summary>Taps the switch shown under the line that holds the text.</summary>
        private string Alternar(string texto)
        {
            var linhas = _app.Tela.Split('\n');
            // Skips to the first line holding the text, steps past it, and takes the next numbered
            // line; a label "tap: Habilitar Botão Comprar" followed by "  [9] switch: off" yields
            // "[9] switch: off".
            var numero = linhas.SkipWhile(l => !l.Contains(texto)).Skip(1).Select(l => l.TrimStart()).First(l => l.StartsWith("["));
            // The digits between '[' and ']' are the element number that gets tapped.
            return _app.Executar("tap " + numero.Substring(1, numero.IndexOf(']') - 1));
        }

        /// <summary>The screen once it shows the text (an answer that comes after the tap's wait), or as it is after 10 s.</summary>
        private string Esperar(string texto)
        {
            var tela = _app.Tela;
            // Up to 50 polls of 200 ms; the screen is read again because the answer arrives after
            // the tap has already returned.
            for (var i = 0; i < 50 && !tela.Contains(texto); i++)
            {
                System.Threading.Thread.Sleep(200);
                tela = _app.Tela;
            }
            return tela;
        }

        /// <summary>
        /// Types into the first element whose line holds the field text; typing empty text leaves
        /// the field blank, as the Nome check relies on.
        /// </summary>
        private string Digitar(string campo, string texto) => _app.Executar($"type {_app.Numero(campo)} {texto}");

        #region menu, meus dados, senha, chaves

        [Fact]
        public void MenuConfiguracoes_MostraAsOpcoesDoDono()
        {
            // Every option is checked by its text only; their order on screen is not asserted.
            var tela = Configuracoes();

            Assert.Contains("(ViewMenuConfiguracoes)", tela);
            foreach (var opcao in new[] { "Meus Dados", "Meios de Pagamento", "Configurações de Entrega", "Habilitar Botão Comprar", "Habilitar Controle de Estoque", "Texto de Compartilhamento", "Sair" })
                Assert.Contains(opcao, tela);
        }

        [Fact]
        public void MeusDados_GravaEnderecoEFotoRecortada()
        {
            var complemento = Unico("Sala");
            // A 40×20 blue PNG in the data folder, whose full path is typed below as the gallery's
            // answer.
            var foto = Path.Combine(_app.Pasta, "logo.png");
            using (var bitmap = new SKBitmap(40, 20))
            using (var arquivo = File.Create(foto))
            {
                bitmap.Erase(SKColors.Blue);
                SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Png, 100).SaveTo(arquivo);
            }

            Assert.Contains("(ViewUsuarioDados)", Configuracoes("Meus Dados"));
            _app.Tocar("ALTERAR FOTO");
            Assert.Contains("[gallery]", _app.Tocar("Galeria"));
            // Answering the gallery with the file path opens the crop step.
            Assert.Contains("Recorte a Imagem", _app.Executar(foto));
            _app.Tocar("Recortar");
            Digitar("entry \"Complemento\"", complemento);
            var tela = _app.Tocar("SALVAR");

            Assert.Contains("(ViewMainMenu)", tela);
            Assert.Equal(complemento, Dono.S("Complemento"));
            // The stored photo is found in Banco.Arquivos by the file name in the user's Foto
            // field; the 40×20 source comes back as 20×20, a square on the shorter side.
            var imagem = SKBitmap.Decode(Banco.Arquivos[Path.GetFileName(Dono.S("Foto"))]);
            Assert.Equal((20, 20), (imagem.Width, imagem.Height));
        }

        [Fact]
        public void MeusDados_ValidaCampos()
        {
            Configuracoes("Meus Dados");

            // Each broken field is saved on its own and its alert dismissed before the next one,
            // so every message is checked separately.
            Digitar("entry \"Nome *\"", "");
            Assert.Contains("Nome é obrigatório.", _app.Tocar("SALVAR"));
            _app.Executar("ok");
            Digitar("entry \"Nome *\"", "Vendedora Demo");
            Digitar("entry \"CPF/CNPJ\"", "529.982.247-24");
            Assert.Contains("CPF/CNPJ inválido. Por favor, corrija seus dados!", _app.Tocar("SALVAR"));
            _app.Executar("ok");
            // A CPF that passes, so the next save fails on the telephone alone.
            Digitar("entry \"CPF/CNPJ\"", "529.982.247-25");
            Digitar("entry \"Telefone *\"", "(11) 9876");
            Assert.Contains("Informe um telefone válido.", _app.Tocar("SALVAR"));
            _app.Executar("ok");
            // None of the refused saves reached the store: the phone still holds its seeded value.
            Assert.Equal("(11) 98765-4321", Dono.S("Telefone"));
        }

        [Fact]
        public void AlterarSenha_PopupTrocaESenhaNovaEntra()
        {
            // Spaces are removed so the password is a single word, e.g. "nova3f9a1c".
            var nova = Unico("nova").Replace(" ", "");
            try
            {
                // Changes the password through the popup and checks that the stored value follows.
                TrocarSenha(AppHarness.Senha, nova);
                Assert.Equal(nova, Dono.S("Senha"));

                // Sair asks for confirmation, and ok logs out to the login screen.
                Configuracoes("Sair");
                _app.Executar("ok");
                Assert.Contains("E-mail ou senha incorretos.", Entrar(AppHarness.Senha));
                _app.Executar("ok");
                // LOGIN was tapped a moment ago, so a second tap within 2 s would be ignored.
                System.Threading.Thread.Sleep(IntervaloEntreToques);
                Assert.Contains("(ViewMainMenu)", Entrar(nova));

                // Sets the password back through the UI so the harness's Menu can still log in
                // with AppHarness.Senha.
                TrocarSenha(nova, AppHarness.Senha);
                Assert.Equal(AppHarness.Senha, Dono.S("Senha"));
            }
            finally
            {
                // Writes straight into the stored user in case an assert failed midway, so later
                // logins keep working.
                Dono["Senha"] = AppHarness.Senha;
            }
        }

        [Fact]
        public void AlterarSenha_SenhaErradaECampoVazio()
        {
            Configuracoes("Meus Dados");
            _app.Tocar("ALTERAR SENHA");
            // TROCAR SENHA with both fields empty fails on the current password first.
            Assert.Contains("A senha atual é obrigatório", _app.Tocar("TROCAR SENHA"));
            _app.Executar("ok");
            Digitar("entry \"Senha Atual\"", "errada");
            Digitar("entry \"Nova Senha\"", "outra123");
            // Waits out the guard interval, since TROCAR SENHA was tapped moments before.
            System.Threading.Thread.Sleep(IntervaloEntreToques);
            _app.Tocar("TROCAR SENHA");
            // The wrong-password answer comes from the backend after the tap returns, so the test
            // polls for it.
            Assert.Contains("A senha atual não confere.", Esperar("A senha atual não confere."));
            _app.Executar("ok");
            Assert.Equal(AppHarness.Senha, Dono.S("Senha"));
        }

        /// <summary>"ALTERAR SENHA" on Meus Dados: the popup, both passwords, "TROCAR SENHA".</summary>
        private void TrocarSenha(string atual, string nova)
        {
            Configuracoes("Meus Dados");
            Assert.Contains("(ViewUsuarioAlterarSenha)", _app.Tocar("ALTERAR SENHA"));
            Digitar("entry \"Senha Atual\"", atual);
            Digitar("entry \"Nova Senha\"", nova);
            // The snackbar confirming the change is already on the screen that the tap returns.
            Assert.Contains("[snackbar] Senha alterada com sucesso.", _app.Tocar("TROCAR SENHA"));
        }

        private string Entrar(string senha)
        {
            // Fills in the login form and taps LOGIN; the caller checks which screen or alert
            // follows.
            Digitar("entry \"E-mail\"", AppHarness.Email);
            Digitar("entry \"Senha\"", senha);
            return _app.Tocar("button: LOGIN");
        }

        [Fact]
        public void ChavesDaLoja_GravamNoUsuario()
        {
            Configuracoes();
            // The starting values are read first, because earlier tests may have left either
            // switch on or off.
            var estoque = Dono.B("HabilitarManutencaoEstoque");
            var comprar = Dono.B("HabilitarCompraOnLine");

            Alternar("tap: Habilitar Controle de Estoque");
            Assert.Equal(!estoque, Dono.B("HabilitarManutencaoEstoque"));
            // Each switch writes its own field; the repeated check on estoque shows the second
            // toggle left the first field alone.
            Alternar("tap: Habilitar Botão Comprar");
            Assert.Equal(!comprar, Dono.B("HabilitarCompraOnLine"));
            Assert.Equal(!estoque, Dono.B("HabilitarManutencaoEstoque"));

            // Both switches are toggled back so the shared user ends as it began.
            Alternar("tap: Habilitar Controle de Estoque");
            Alternar("tap: Habilitar Botão Comprar");
            Assert.Equal((estoque, comprar), (Dono.B("HabilitarManutencaoEstoque"), Dono.B("HabilitarCompraOnLine")));
        }

        #endregion

        #region meios de pagamento

        [Fact]
        public void MeiosDePagamento_ListaEAbreOGateway()
        {
            var tela = Configuracoes("Meios de Pagamento");

            Assert.Contains("(ViewConfigurarPagamento)", tela);
            Assert.Contains("PayPal", tela);
            Assert.Contains("Mercado Pago", tela);
            // Tapping PagSeguro opens that gateway's own setup page.
            Assert.Contains("(ViewPagSeguro)", _app.Tocar("item: PagSeguro"));
        }

        [Fact]
        public void MeiosDePagamento_SoUmAtivoForaOOffline()
        {
            try
            {
                // Links PagSeguro for user 1 before checking the list.
                VincularPagSeguro();
                Assert.Contains("PagSeguro | Cartão de crédito, boleto e Pix pelo PagSeguro | Ativo", Configuracoes("Meios de Pagamento"));
                // While one gateway is active, tapping another is refused.
                Assert.Contains("Você já possui um meio de pagamento ativo.", _app.Tocar("item: PayPal"));
                _app.Executar("ok");
                // Offline payment is still reachable while a gateway is active.
                Assert.Contains("(ViewPagamentoOfflineLista)", _app.Tocar("item: Pagamento offline"));
            }
            finally
            {
                // Removes user 1's gateway rows whatever happened, so later tests find no gateway
                // linked.
                Banco.Lista("GatewaysPagamento").RemoveAll(g => g.I("IdVendedorUsuario") == 1);
            }
        }

        [Fact]
        public void PagSeguro_EscolhePlanoAutorizaERemoveConta()
        {
            try
            {
                Configuracoes("Meios de Pagamento");
                _app.Tocar("item: PagSeguro");
                // Picks the plan by its rate before authorizing; the consent answer names the
                // chosen plan.
                _app.Tocar("3,79%");
                Assert.Contains("Conta PagSeguro autorizada para a loja 1 no plano \"Receba em 14 dias\"", Autorizar());
                Assert.Equal(2, Dono.I("IdPagSeguroApp"));

                // Back and in again, so the page shows the linked state with REMOVER CONTA.
                _app.Executar("back");
                _app.Tocar("item: PagSeguro");
                Assert.Contains("Tem certeza que deseja remover a sua conta?", _app.Tocar("REMOVER CONTA"));
                // Confirming removal brings back Autorizar and clears the stored gateway.
                Assert.Contains("button: Autorizar", _app.Executar("ok"));
                Assert.Empty(Banco.Onde("GatewaysPagamento", "IdVendedorUsuario", 1));
            }
            finally
            {
                Banco.Lista("GatewaysPagamento").RemoveAll(g => g.I("IdVendedorUsuario") == 1);
            }
        }

        [Fact]
        public void PagSeguroConfiguracoes_AssumeTaxaAteAParcela()
        {
            try
            {
                VincularPagSeguro();
                _app.Tocar("item: PagSeguro");
                Assert.Contains("(ViewPagSeguroConfiguracoes)", _app.Tocar("CONFIGURAÇÕES"));
                // Turns on absorbing the installment fee; saving then needs an installment to be
                // picked.
                _app.Tocar("Assumir");
                Assert.Contains("Uma quantidade de parcelas não foi selecionada!", _app.Tocar("SALVAR"));
                _app.Executar("ok");
                // The picker answer is given by the option's text.
                _app.Executar($"pick {_app.Numero("picker")} 4º Parcela");
                System.Threading.Thread.Sleep(IntervaloEntreToques);
                Assert.Contains("Você deseja assumir a taxa de parcelamento até a 4º Parcela?", _app.Tocar("SALVAR"));
                // Confirming the question closes the settings page.
                Assert.DoesNotContain("(ViewPagSeguroConfiguracoes)", _app.Executar("ok"));

                var gateway = Banco.Achar("GatewaysPagamento", "IdVendedorUsuario", 1);
                Assert.True(gateway.B("AssumirTaxasParcelas"));
                Assert.Equal(4, gateway.I("TotalParcelasSemJuros"));
                // Guard interval before tapping CONFIGURAÇÕES again.
                System.Threading.Thread.Sleep(IntervaloEntreToques);
                var tela = _app.Tocar("CONFIGURAÇÕES");
                // The reopened page shows the saved switch and installment.
                Assert.Contains("switch: on", tela);
                Assert.Contains("picker \"Selecione uma parcela\": 4º Parcela", tela);
            }
            finally
            {
                Banco.Lista("GatewaysPagamento").RemoveAll(g => g.I("IdVendedorUsuario") == 1);
            }
        }

        /// <summary>"Autorizar" on the PagSeguro page, then the seller's browser opens the consent address it shows.</summary>
        private string Autorizar()
        {
            var tela = _app.Tocar("Autorizar");
            // The tap shows the browser as a line starting "> [browser] "; exactly one is
            // expected, and its text after the prefix is the address.
            var endereco = tela.Split('\n').Single(l => l.StartsWith("> [browser] ")).Substring("> [browser] ".Length).Trim();
            // The address must point at the backend under /pagseguro/, so the GET below reaches
            // it.
            Assert.StartsWith(Backend.Program.UrlBase(_app.Servidor) + "/pagseguro/", endereco);
            using var http = new System.Net.Http.HttpClient();
            // Performs the consent as the browser would and returns the page text; .Result blocks
            // until the backend answers.
            return http.GetStringAsync(endereco).Result;
        }

        /// <summary>Links PagSeguro from the start as a seller does; back on the payment methods list.</summary>
        private void VincularPagSeguro()
        {
            // Ends on the payment methods list after going back.
            Configuracoes("Meios de Pagamento");
            _app.Tocar("item: PagSeguro");
            Autorizar();
            _app.Executar("back");
        }

        [Fact]
        public void MercadoPago_VinculaComOCodigoERemove()
        {
            Configuracoes("Meios de Pagamento");
            _app.Tocar("item: Mercado Pago");
            // Configurar shows a sign-in address; the test answers it by typing the redirect link.
            Assert.Contains("[sign-in] https://auth.mercadopago.example/authorization?client_id=4480000000000001", _app.Tocar("Configurar"));
            // Typing the redirect link returns control to the app with code TG-config, which ends
            // up stored for user 1.
            var tela = _app.Executar("app://syrabex?code=TG-config");

            Assert.Contains("Sua conta já está configurada", tela);
            Assert.Equal("TG-config", Banco.Achar("GatewaysMercadoPago", "IdVendedorUsuario", 1).S("Code"));

            // Removal deletes the stored row, and the page asks to configure again.
            Assert.Contains("Clique no botão configurar", _app.Tocar("REMOVER CONTA"));
            Assert.Null(Banco.Achar("GatewaysMercadoPago", "IdVendedorUsuario", 1));
        }

        [Fact]
        public void MercadoPago_NavegadorFechado()
        {
            Configuracoes("Meios de Pagamento");
            _app.Tocar("item: Mercado Pago");
            _app.Tocar("Configurar");

            // An empty answer to the sign-in means the browser closed with no redirect, so nothing
            // is stored.
            Assert.Contains("O navegador finalizou e suas configurações da conta do MercadoPago não foram realizadas.", _app.Executar(""));
            Assert.Null(Banco.Achar("GatewaysMercadoPago", "IdVendedorUsuario", 1));
        }

        [Fact]
        public void PayPal_VinculaERemove()
        {
            Configuracoes("Meios de Pagamento");
            _app.Tocar("item: PayPal");
            Assert.Contains("[sign-in] https://www.sandbox.paypal.example/bizsignup/partner/entry?referralToken=1-", _app.Tocar("Configurar"));
            // The redirect carries the account data; isEmailConfirmed=false adds the e-mail
            // warning while the account still links.
            var tela = _app.Executar("app://syrabex.paypal?merchantId=1-config&merchantIdInPayPal=MERCHCFG&accountStatus=BUSINESS_ACCOUNT&permissionsGranted=true&isEmailConfirmed=false");

            Assert.Contains("Sua conta PayPal já está configurada", tela);
            Assert.Contains("É necesário confirmar o e-mail vinculado a sua conta PayPal.", tela);
            Assert.Equal("MERCHCFG", Banco.Achar("GatewaysPayPal", "IdVendedorUsuario", 1).S("MerchantIdInPayPal"));

            Assert.Contains("button: Configurar", _app.Tocar("REMOVER CONTA"));
            Assert.Null(Banco.Achar("GatewaysPayPal", "IdVendedorUsuario", 1));
        }

        [Fact]
        public void PayPal_ContaNaoBusinessEDepoisTenteNovamente()
        {
            Configuracoes("Meios de Pagamento");
            _app.Tocar("item: PayPal");
            _app.Tocar("Configurar");
            // A PERSONAL account without granted permissions is rejected, and nothing is stored.
            var tela = _app.Executar("app://syrabex.paypal?merchantId=1-config&accountStatus=PERSONAL&permissionsGranted=false");

            Assert.Contains("É necessário vincular sua conta PayPal Business ao aplicativo.", tela);
            // Tente novamente leads back to the Configurar button.
            Assert.Contains("button: Configurar", _app.Tocar("Tente novamente"));
            Assert.Null(Banco.Achar("GatewaysPayPal", "IdVendedorUsuario", 1));
        }

        [Fact]
        public void PagamentoOffline_CadastraEditaExclui()
        {
            var nome = Unico("Pix");
            var novoNome = Unico("Dinheiro");
            Configuracoes("Meios de Pagamento");
            // Ultimo taps the list's last numbered element, which opens the form for a new offline
            // payment.
            Ultimo(_app.Tocar("item: Pagamento offline"));
            Digitar("entry", nome);
            Assert.Contains(nome, _app.Tocar("CADASTRAR"));
            // Kept as a reference so the rename and the removal can be checked on this exact
            // object.
            var pagamento = Banco.Onde("PagamentosOffline", "IdVendedorUsuario", 1).Single(p => p.S("Nome") == nome);

            // Element numbers follow screen order: one past the name is its edit control and two
            // past it is its delete control.
            _app.Executar($"tap {_app.Numero(nome) + 1}");
            Digitar("entry", novoNome);
            Assert.Contains(novoNome, _app.Tocar("SALVAR"));
            Assert.Equal(novoNome, pagamento.S("Nome"));

            Assert.Contains("Tem certeza de que deseja excluir este pagamento?", _app.Executar($"tap {_app.Numero(novoNome) + 2}"));
            Assert.DoesNotContain(novoNome, _app.Executar("ok"));
            // Checked by reference, so another row with a similar name would not count.
            Assert.DoesNotContain(Banco.Lista("PagamentosOffline"), p => ReferenceEquals(p, pagamento));
        }

        #endregion

        #region entrega e Clique Retire

        [Fact]
        public void TiposDeFrete_AlternaAtivo()
        {
            // A seeded shipping type read before toggling; the second toggle restores it.
            var combinar = Banco.Achar("Fretes", "Id", 1003);
            var ativo = combinar.B("Ativo");
            Assert.Contains("(ViewFreteConfiguracoes)", Configuracoes("Configurações de Entrega"));

            // Alternar finds the switch on the line after the item.
            Alternar("item: A combinar");
            Assert.Equal(!ativo, combinar.B("Ativo"));
            Alternar("item: A combinar");
            Assert.Equal(ativo, combinar.B("Ativo"));
        }

        [Fact]
        public void NovoFrete_AssistenteGravaRegraPorCidade()
        {
            var nome = Unico("Motoboy");
            Configuracoes("Configurações de Entrega");
            // Opens the custom rules list, where the wizard starts.
            _app.Tocar("Personalizadas");
            _app.Tocar("ADICIONAR NOVO FRETE");
            Digitar("entry", nome);
            _app.Tocar("CONTINUAR");
            // Region by country, state or city, narrowed to cities within one state.
            _app.Tocar("Por País, Estado ou Cidade");
            _app.Tocar("item: Cidades");
            _app.Tocar("tap: Estado");
            _app.Tocar("São Paulo");
            _app.Tocar("Adicione a Cidade");
            _app.Tocar("Campinas");
            _app.Tocar("Adicione a Cidade");
            _app.Tocar("Santos");
            // The element two past "Adicione a Cidade" removes one of the two cities, so only one
            // city id is stored.
            _app.Executar($"tap {_app.Numero("Adicione a Cidade") + 2}");
            _app.Tocar("CONTINUAR");
            // A delivery time of 3 days here, then a value typed as 12,50 in pt-BR format and
            // stored as 12.50.
            Digitar("entry", "3");
            _app.Tocar("CONTINUAR");
            Digitar("entry", "12,50");
            var tela = _app.Tocar("Finalizar");

            Assert.Contains("(ViewFreteConfiguracoes)", tela);
            // No snackbar on the returned screen means saving raised no error message.
            Assert.DoesNotContain("[snackbar]", tela);
            Assert.Contains(nome, tela);
            var frete = Banco.Lista("Fretes").Single(f => f.S("Nome") == nome);
            // Tipo, Regiao and IdEstado are stored from the wizard's choices.
            Assert.Equal((5, 3, 1), (frete.I("Tipo"), frete.I("Regiao"), frete.I("IdEstado")));
            Assert.Equal(new[] { 102 }, frete["IdCidades"].Select(c => (int)c));
            Assert.Equal((12.50m, 3), (frete["Valores"][0].D("Valor"), frete["Valores"][0].I("Prazo")));
        }

        [Fact]
        public void NovoFrete_CadaPassoExigeSeuDado()
        {
            Configuracoes("Configurações de Entrega");
            _app.Tocar("Personalizadas");
            _app.Tocar("ADICIONAR NOVO FRETE");
            // Each step's CONTINUAR is refused until its data is given, and every alert is closed
            // with ok before going on.
            Assert.Contains("Você precisa informar um nome para a entrega!", _app.Tocar("CONTINUAR"));
            _app.Executar("ok");
            Digitar("entry", Unico("Regra"));
            _app.Tocar("CONTINUAR");
            Assert.Contains("Você precisa selecionar um tipo de região!", _app.Tocar("CONTINUAR"));
            _app.Executar("ok");
            _app.Tocar("Por País, Estado ou Cidade");
            _app.Tocar("item: Cidades");
            Assert.Contains("Você precisa selecionar um estado!", _app.Tocar("Adicione a Cidade"));
            _app.Executar("ok");
            Assert.Contains("Você precisa incluir uma ou mais cidades na lista!", _app.Tocar("CONTINUAR"));
            _app.Executar("ok");
            // Picking another state empties the cities chosen in the first.
            _app.Tocar("tap: Estado");
            _app.Tocar("São Paulo");
            _app.Tocar("Adicione a Cidade");
            _app.Tocar("Campinas");
            // The state line now reads São Paulo, and tapping it lets another state be picked.
            _app.Tocar("tap: São Paulo");
            _app.Tocar("Minas Gerais");
            Assert.Contains("Você precisa incluir uma ou mais cidades na lista!", _app.Tocar("CONTINUAR"));
            _app.Executar("ok");
            _app.Executar("tap 1");
            _app.Tocar("item: Todo o país");
            _app.Tocar("CONTINUAR");
            Assert.Contains("Informe o prazo de entrega ou selecione a opção \"Sem prazo de entrega\".", _app.Tocar("CONTINUAR"));
            _app.Executar("ok");
            // The checkbox is the no-delivery-time option the alert names, so the flow moves on to
            // the value step.
            _app.Tocar("checkbox");
            _app.Tocar("CONTINUAR");
            Assert.Contains("Informe o valor do frete ou selecione a opção \"Frete grátis\".", _app.Tocar("Finalizar"));
            _app.Executar("ok");
        }

        [Fact]
        public void EditarFrete_RenomeiaEMudaValor()
        {
            var nome = Unico("Entrega");
            var novoNome = Unico("Entrega");
            // Seeded straight into the store, with one Valores entry whose Id comes from
            // Banco.Proximo.
            var frete = Banco.Inserir("Fretes", "Id", new JObject
            {
                ["IdVendedorUsuario"] = 1, ["Nome"] = nome, ["Ativo"] = true, ["Obrigatorio"] = false, ["Tipo"] = 5, ["Regiao"] = 1, ["IdEstado"] = 0, ["IdCidades"] = new JArray(),
                ["Valores"] = new JArray(new JObject { ["Id"] = Banco.Proximo("Id"), ["Nome"] = nome, ["Valor"] = 9.90m, ["Prazo"] = 2 })
            });
            Configuracoes("Configurações de Entrega");
            _app.Tocar("Personalizadas");
            // Refresh reloads the list so the seeded rule appears.
            _app.Tocar("refresh");
            Assert.Contains("(ViewFreteEdicao)", _app.Tocar("tap: " + nome));
            // Each row opens an editor for that one field.
            _app.Tocar("Nome da Entrega");
            Digitar("entry", "");
            Assert.Contains("Você precisa informar um nome para o frete!", _app.Tocar("SALVAR"));
            _app.Executar("ok");
            Digitar("entry", novoNome);
            _app.Tocar("Valor do frete");
            // The value entry is found by its current text, R$ 9,90.
            Digitar("R$ 9,90", "15,00");
            var tela = _app.Tocar("SALVAR");

            Assert.Contains(novoNome, tela);
            Assert.Equal(novoNome, frete.S("Nome"));
            // The value changed while the seeded delivery time of 2 stayed.
            Assert.Equal((15.00m, 2), (frete["Valores"][0].D("Valor"), frete["Valores"][0].I("Prazo")));
        }

        [Fact]
        public void CliqueRetire_GravaValorERemoveArmario()
        {
            // Leaves user 1 with exactly one selected locker row, so the page lists one locker.
            Banco.Lista("EboxesZerados").RemoveAll(z => z.I("IdUsuario") == 1);
            Banco.Lista("EboxesZerados").Add(new JObject { ["IdUsuario"] = 1, ["IdCliqueRetireEbox"] = 3 });
            Configuracoes("Configurações de Entrega");
            var tela = _app.Tocar("tap: Clique Retire");

            Assert.Contains("(ViewConfiguracoesCliqueRetire)", tela);
            Assert.Contains("Locker Metrô Sé", tela);
            Digitar("entry", "5,50");
            // Saving the value typed as 5,50 stores 5.50 on the user's Clique Retire row.
            Assert.Contains("Suas informações foram", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            Assert.Equal(5.50m, Banco.Achar("CliqueRetireUsuarios", "IdUsuario", 1).D("ValorRede"));

            // The element after SELECIONAR ARMÁRIOS removes the listed locker, and its row leaves
            // the store.
            Assert.DoesNotContain("Locker Metrô Sé", _app.Executar($"tap {_app.Numero("SELECIONAR ARMÁRIOS") + 1}"));
            Assert.Empty(Banco.Onde("EboxesZerados", "IdUsuario", 1));
        }

        [Fact]
        public void Armarios_MarcaEDesmarca()
        {
            // Starts with no lockers chosen for user 1.
            Banco.Lista("EboxesZerados").RemoveAll(z => z.I("IdUsuario") == 1);
            Configuracoes("Configurações de Entrega");
            _app.Tocar("tap: Clique Retire");
            _app.Tocar("SELECIONAR ARMÁRIOS");
            // Ticks the checkbox on the line after the locker's name.
            Alternar("Locker Shopping Pinheiros");
            Assert.Contains("Locker Shopping Pinheiros", _app.Tocar("button: SALVAR"));
            Assert.Equal(new[] { 2 }, Banco.Onde("EboxesZerados", "IdUsuario", 1).Select(z => z.I("IdCliqueRetireEbox")));

            _app.Tocar("SELECIONAR ARMÁRIOS");
            // The list reopens with the saved locker ticked; another locker is ticked and the
            // first unticked, so one stored id is swapped for another.
            Assert.Contains("checkbox: [x]", Alternar("Locker Estação Paulista"));
            Alternar("Locker Shopping Pinheiros");
            _app.Tocar("button: SALVAR");
            Assert.Equal(new[] { 1 }, Banco.Onde("EboxesZerados", "IdUsuario", 1).Select(z => z.I("IdCliqueRetireEbox")));
        }

        #endregion

        [Fact]
        public void TextoCompartilhamento_CopiaMarcadorEGravaTexto()
        {
            // Ends with the [LINK_DO_PEDIDO] marker that the app copies to the clipboard.
            var texto = Unico("Seu pedido") + " [LINK_DO_PEDIDO]";
            Configuracoes("Texto de Compartilhamento");
            Assert.Contains("(ViewTextoCompartilhamentoEditar)", _app.Tocar("tap: Pedido"));
            // Tapping Link do Pedido puts the marker on the clipboard.
            Assert.Contains("[clipboard] [LINK_DO_PEDIDO]", _app.Tocar("Link do Pedido"));
            Digitar("editor", texto);
            var tela = _app.Tocar("SALVAR");

            Assert.Contains("(ViewConfigurarTextoCompartilhamento)", tela);
            // Stored under the Pedido field of user 1's share texts.
            Assert.Equal(texto, Banco.Achar("TextosCompartilhamento", "IdVendedorUsuario", 1).S("Pedido"));
        }

        /// <summary>Taps the last numbered element of the screen.</summary>
        private string Ultimo(string tela) =>
            _app.Executar("tap " + tela.Split('\n').Select(l => l.TrimStart()).Where(l => l.StartsWith("[") && l.Contains(']') && int.TryParse(l.Substring(1, l.IndexOf(']') - 1), out _)).Select(l => int.Parse(l.Substring(1, l.IndexOf(']') - 1))).Max());
    }
}
