/*
 * End-to-end xUnit tests that drive the app through its text screen for sign-in, sign-up, password
 * recovery, logout, environment switching, the home dashboard and push messages. Each test taps or
 * types through _app and asserts on the screen text that comes back. Where the app writes data,
 * the test also reads the backend's Banco tables directly. The harness is shared by the whole
 * collection, so a test begins wherever the previous one left the app, and the Menu and TelaLogin
 * helpers first bring it to a known screen.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// Access and session, the home dashboard and push messages, run on the
    /// screen as a user does.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class AcessoTests
    {
        /// <summary>
        /// A collection fixture shared with every test in AppCollection, so the screen, the session
        /// and stored preferences carry over from one test to the next.
        /// </summary>
        private readonly AppHarness _app;

        public AcessoTests(AppHarness app)
        {
            _app = app;
        }

        /// <summary>
        /// Resolved from the test server's services on each use, so tests can insert rows and check
        /// what the app sent to the backend.
        /// </summary>
        private Backend.Banco Banco => _app.Servidor.Services.GetRequiredService<Backend.Banco>();

        /// <summary>The menu; from the sign-up and recovery pages (stack roots, back leaves the app) by their VOLTAR.</summary>
        private string Menu()
        {
            var tela = _app.Tela;
            // A last screen line starting with "!!" is answered with cancel first, so a prompt
            // left open by an earlier test does not take the next tap.
            if (tela.TrimEnd().Split('\n')[^1].StartsWith("!!"))
                tela = _app.Executar("cancel");
            if (tela.Contains("(ViewUsuarioCadastro)") || tela.Contains("(ViewUsuarioRecuperarSenha)"))
                _app.Tocar("VOLTAR");
            return _app.Menu();
        }

        /// <summary>The login screen, reached by leaving the account from the settings menu.</summary>
        private string TelaLogin()
        {
            // Configurações is only reached from the menu, and Sair asks "Deseja sair da sua
            // conta?", which ok accepts.
            Menu();
            _app.Tocar("Configurações");
            _app.Tocar("tap: Sair");
            return _app.Executar("ok");
        }

        /// <summary>Creates an account through "Registre-se" and returns the screen after CRIAR CONTA.</summary>
        private string Registrar(string email)
        {
            TelaLogin();
            _app.Tocar("tap: Registre-se");
            _app.Executar($"type {_app.Numero("entry \"E-mail\"")} {email}");
            _app.Executar($"type {_app.Numero("entry \"Senha\"")} abc1");
            // The phone goes in digit by digit, and the sign-up test expects it stored as "(11)
            // 91234-5678".
            DigitarTelefone("11912345678");
            // Ticking the checkbox accepts the privacy policy; without it, CRIAR CONTA answers
            // with the "é preciso aceitar" alert (see Cadastro_Regras).
            _app.Tocar("checkbox");
            return _app.Tocar("button: CRIAR CONTA");
        }

        /// <summary>Types the digits into the phone entry one at a time, as a keyboard adds each to what the entry shows.</summary>
        private string DigitarTelefone(string digitos)
        {
            var tela = _app.Tela;
            foreach (var digito in digitos)
            {
                // Takes everything after the first ": " on the entry's line, so each command sends
                // the whole shown text plus one digit: a line ending ": 11" with next digit 9
                // types "119". First throws if no Telefone entry is on screen.
                var texto = tela.Split('\n').First(l => l.Contains("entry \"Telefone\"")).Split(": ", 2)[1].TrimEnd();
                tela = _app.Executar($"type {_app.Numero("entry \"Telefone\"")} {texto}{digito}");
            }
            return tela;
        }

        /// <summary>CRIAR CONTA again; the command ignores taps within 2 s of the last one.</summary>
        private string CriarConta()
        {
            // 2100 ms clears the 2 s window by 100 ms, so the earlier tap cannot cause this one to
            // be ignored.
            System.Threading.Thread.Sleep(2100);
            return _app.Tocar("button: CRIAR CONTA");
        }

        /// <summary>
        /// Aberta later reads IdMensagemPush back from the object returned here.
        /// </summary>
        private JObject NovaMensagem(string titulo) => Banco.Inserir("Mensagens", "IdMensagemPush", new JObject
        {
            ["IdUsuario"] = 1, ["Titulo"] = titulo, ["Descricao"] = "Detalhe de " + titulo, ["DataHoraEnvio"] = DateTime.Now, ["DataEnviado"] = DateTime.Now
        });

        /// <summary>
        /// True once any AcoesMensagens row for this message has Campo "DataAberto".
        /// </summary>
        private bool Aberta(JObject mensagem) =>
            Banco.Lista("AcoesMensagens").Any(a => (int)a["IdMensagemPush"] == (int)mensagem["IdMensagemPush"] && (string)a["Campo"] == "DataAberto");

        [Fact]
        public void Login_ErrosMostramMensagens()
        {
            TelaLogin();
            // Both empty fields are reported together in one alert.
            var tela = _app.Tocar("button: LOGIN");
            Assert.Contains("Preencha o campo e-mail.", tela);
            Assert.Contains("Preencha o campo senha.", tela);
            _app.Executar("ok");

            _app.Executar($"type {_app.Numero("entry \"E-mail\"")} sem-arroba");
            Assert.Contains("E-mail inválido.", _app.Tocar("button: LOGIN"));
            _app.Executar("ok");

            // The seeded e-mail with a wrong password; after ok, the app stays on the login page.
            _app.Executar($"type {_app.Numero("entry \"E-mail\"")} {AppHarness.Email}");
            _app.Executar($"type {_app.Numero("entry \"Senha\"")} errada123");
            tela = _app.Tocar("button: LOGIN");
            Assert.Contains("E-mail ou senha incorretos.", tela);
            Assert.Contains("(ViewUsuarioLogin)", _app.Executar("ok"));
        }

        [Fact]
        public void LoginModoDesenvolvedor_SoComEmail_AbreMenu()
        {
            TelaLogin();
            // Tapping the splash logo turns on developer mode, which hides the password entry.
            Assert.Contains("Você entrou no modo desenvolvedor", _app.Tocar("tap: splash_logo"));
            _app.Executar("ok");
            Assert.DoesNotContain("entry \"Senha\"", _app.Tela);

            Assert.Contains("Digite um e-mail válido.", _app.Tocar("button: LOGIN"));
            _app.Executar("ok");

            _app.Executar($"type {_app.Numero("entry \"E-mail\"")} {AppHarness.Email}");
            var tela = _app.Tocar("button: LOGIN");
            // The e-mail alone signs in, and the menu shows the seeded account's name.
            Assert.Contains("(ViewMainMenu)", tela);
            Assert.Contains("Vendedora Demo", tela);
        }

        [Fact]
        public void Ajuda_AbreFaqNoNavegador()
        {
            TelaLogin();
            Assert.Contains("[browser] https://app.salon-demo.example/faq/0/265#contato", _app.Tocar("image button: icon U+F059"));

            Menu();
            Assert.Contains("[browser] https://app.salon-demo.example/faq/1", _app.Tocar("Ajuda"));
        }

        [Fact]
        public void RecuperarSenha_EnviaEmailEVoltaAoLogin()
        {
            TelaLogin();
            _app.Tocar("Esqueceu a senha?");
            Assert.Contains("E-mail inválido ou não encontrado.", _app.Tocar("button: REENVIAR SENHA"));
            _app.Executar("ok");

            // Counting first lets Skip(enviados).Single() pick the one e-mail this tap sent;
            // Single fails on none or on more than one.
            var enviados = Banco.Lista("Emails").Count;
            _app.Executar($"type {_app.Numero("entry \"E-mail\"")} {AppHarness.Email}");
            Assert.Contains($"Solicitação de Recuperação de Senha enviada com sucesso para o e-mail [{AppHarness.Email}]!", _app.Tocar("button: REENVIAR SENHA"));
            Assert.Contains("(ViewUsuarioLogin)", _app.Executar("ok"));

            var email = Banco.Lista("Emails").Skip(enviados).Single();
            Assert.Equal(AppHarness.Email, (string)email["Para"]);
            Assert.Equal("Recuperação de senha", (string)email["Assunto"]);
        }

        [Fact]
        public void Cadastro_MostraPoliticaCriaContaEEntra()
        {
            TelaLogin();
            _app.Tocar("tap: Registre-se");
            Assert.Contains("Seus dados são usados apenas para operar a sua loja", _app.Tocar("tap: Políticas de Privacidade"));
            _app.Executar("back");

            var email = $"nova-{Guid.NewGuid():N}".Substring(0, 13) + "@loja.example";
            var tela = Registrar(email);

            Assert.Contains("(ViewMainMenu)", tela);
            // The first-sale prompt shows for the new account; Menu_MostraPainelEAtalhos expects
            // it to be absent for the seeded one.
            Assert.Contains(email.Split('@')[0], tela);
            Assert.Contains("Faça sua primeira venda!", tela);
            var usuario = Banco.Lista("Usuarios").Single(u => (string)u["Email"] == email);
            // The row keeps the password as typed, the phone in masked form and partner 265.
            Assert.Equal("abc1", (string)usuario["Senha"]);
            Assert.Equal("(11) 91234-5678", (string)usuario["Telefone"]);
            Assert.Equal(265, (int)usuario["IdParceiro"]);
        }

        [Fact]
        public void Cadastro_Regras()
        {
            TelaLogin();
            _app.Tocar("tap: Registre-se");
            var tela = _app.Tocar("button: CRIAR CONTA");
            Assert.Contains("Preencha o campo e-mail.", tela);
            Assert.Contains("Preencha o campo senha.", tela);
            Assert.Contains("Preencha o campo telefone.", tela);
            _app.Executar("ok");

            _app.Executar($"type {_app.Numero("entry \"E-mail\"")} {AppHarness.Email}");
            _app.Executar($"type {_app.Numero("entry \"Senha\"")} abc1");
            _app.Executar($"type {_app.Numero("entry \"Telefone\"")} 1134567890");
            // A full 11-digit number replaces the 10-digit one and shows masked.
            Assert.Contains("entry \"Telefone\": (21) 98765-4321", _app.Executar($"type {_app.Numero("entry \"Telefone\"")} 21987654321"));
            // CriarConta waits out the 2 s window opened by the first tap; the checkbox is still
            // unticked at this point.
            Assert.Contains("é preciso aceitar as Políticas de Privacidade", CriarConta());
            _app.Executar("ok");

            _app.Tocar("checkbox");
            // Once the policy is accepted, the seeded e-mail is refused as taken, and ok leads to
            // login.
            Assert.Contains("O e-mail informado já possui cadastro.", CriarConta());
            Assert.Contains("(ViewUsuarioLogin)", _app.Executar("ok"));
        }

        [Fact]
        public void Sair_PedeConfirmacaoEVoltaAoLogin()
        {
            Menu();
            _app.Tocar("Configurações");
            Assert.Contains("Deseja sair da sua conta?", _app.Tocar("tap: Sair"));

            var tela = _app.Executar("ok");
            Assert.Contains("(ViewUsuarioLogin)", tela);
            // After logout the stored user is the text "null", not a missing key, which GetAsync
            // would return as null.
            Assert.Equal("null", Xamarin.Essentials.SecureStorage.GetAsync("UserObjectKey").Result);
        }

        [Fact]
        public void AlternarAmbiente_SoDesenvolvedor_TrocaESai()
        {
            Menu();
            _app.Tocar("Configurações");
            // The seeded account has no environment switch; an account in the @devteam.example
            // domain does.
            Assert.DoesNotContain("Alternar ambiente", _app.Tela);

            Assert.Contains("(ViewMainMenu)", Registrar($"dev-{Guid.NewGuid():N}".Substring(0, 12) + "@devteam.example"));
            _app.Tocar("Configurações");
            try
            {
                Assert.Contains("Escolha o ambiente", _app.Tocar("tap: Alternar ambiente"));
                // Choosing the current environment is refused with an alert.
                Assert.Contains("Você já está neste ambiente!", _app.Executar("Production"));
                _app.Executar("ok");

                _app.Tocar("tap: Alternar ambiente");
                // Confirming the switch signs out and stores the new value in ApiEnvironmentKey.
                Assert.Contains("Confirma a troca do ambiente Production para o ambiente Homologation?", _app.Executar("Homologation"));
                Assert.Contains("(ViewUsuarioLogin)", _app.Executar("ok"));
                Assert.Equal(3, Xamarin.Essentials.Preferences.Get("ApiEnvironmentKey", 0));
            }
            finally
            {
                // Back to production for the other tests (the seeded account lives in partner 265 only).
                Xamarin.Essentials.Preferences.Set("ApiEnvironmentKey", 0);
            }
        }

        [Fact]
        public void Menu_MostraPainelEAtalhos()
        {
            var tela = Menu();
            Assert.DoesNotContain("Faça sua primeira venda!", tela);
            // Builds the heading from the harness culture: the abbreviated month with its trailing
            // dot trimmed, title-cased, then the year, so "fev." becomes "Fev".
            Assert.Contains($"Suas vendas em {AppHarness.Idioma.TextInfo.ToTitleCase(AppHarness.Idioma.DateTimeFormat.GetAbbreviatedMonthName(DateTime.Now.Month).TrimEnd('.'))}/{DateTime.Now.Year}", tela);
            Assert.Contains("Mensagens (", tela);
            Assert.Contains("Vendedores", tela);

            Assert.Contains("(ViewPedidoListaV2)", _app.Tocar("Pedidos"));
            _app.Executar("back");
            Assert.Contains("(ViewMensagensLista)", _app.Tocar("button: Mensagens"));
            _app.Executar("back");
            Assert.Contains("(ViewClienteLista)", _app.Tocar("Clientes"));
        }

        [Fact]
        public void Push_RecebidoMarcaMenuEAbertoMostraMensagem()
        {
            var titulo = "Push " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var mensagem = NovaMensagem(titulo);
            Menu();

            // The push command takes a title, a body and this JSON, separated by " | ".
            var dados = new JObject { ["CustomDataType"] = 2, ["DataObject"] = mensagem };
            var tela = _app.Executar($"push {titulo} | Novidade | {dados.ToString(Newtonsoft.Json.Formatting.None)}");
            // Receiving the push alone puts the ● marker and a [push] line on the menu.
            Assert.Contains("●", tela);
            Assert.Contains($"[push] {titulo}: Novidade", tela);

            // Opening the notification shows the detail and records the opening; back then goes to
            // the message list, not the menu.
            tela = _app.Tocar("[push] " + titulo);
            Assert.Contains("(ViewMensagemDetalhes)", tela);
            Assert.Contains("Detalhe de " + titulo, tela);
            Assert.True(Aberta(mensagem));
            Assert.Contains("(ViewMensagensLista)", _app.Executar("back"));
        }

        [Fact]
        public void Push_MensagemDesconhecida_AvisaQueNaoMarcou()
        {
            Menu();
            // The payload names a message that this test never inserted.
            _app.Executar("push Aviso | Sem registro | {\"CustomDataType\":2,\"DataObject\":{\"IdMensagemPush\":999999,\"Titulo\":\"Sem registro\"}}");
            var tela = _app.Tocar("[push] Aviso");
            Assert.Contains("(ViewMensagemDetalhes)", tela);
            Assert.Contains("Mensagem não encontrada.", tela);
            _app.Executar("ok");
        }

        [Fact]
        public void Mensagens_ListaEDetalheMarcamLida()
        {
            var titulo = "Lista " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var mensagem = NovaMensagem(titulo);
            Menu();

            Assert.Contains(titulo, _app.Tocar("button: Mensagens"));
            var tela = _app.Tocar(titulo);
            Assert.Contains("(ViewMensagemDetalhes)", tela);
            Assert.Contains("Detalhe de " + titulo, tela);
            Assert.True(Aberta(mensagem));
            // Back returns to the list, which still shows the message.
            Assert.Contains(titulo, _app.Executar("back"));
        }
    }
}
