/*
 * Drives the customer and seller screens through the shared AppHarness as a user would, then
 * checks both the screen text and the records the backend holds in its Banco. All tests in the
 * collection share one running app and one data store, so records persist from test to test.
 * Names, phones and documents are made unique with Unico, Celular and Cnpj so asserts do not match
 * another test's rows. Each test starts from Menu, directly or through AbrirCadastroCliente, so it
 * does not depend on the screen the previous test left. Some rows are seeded straight into Banco;
 * others are created through the UI and read back with Cliente or Vendedor.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Backend;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using SyraBex.Core.Domains.Security;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// Customers and sellers, from the main menu.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class ClientesTests
    {
        /// <summary>
        /// The single harness xUnit builds for the "App" collection and hands to every test class
        /// in it.
        /// </summary>
        private readonly AppHarness _app;

        public ClientesTests(AppHarness app)
        {
            _app = app;
        }

        /// <summary>
        /// Resolved from the running server's services on each use; tests seed and read the
        /// backend's data through it directly.
        /// </summary>
        private Banco Banco => _app.Servidor.Services.GetRequiredService<Banco>();

        /// <summary>
        /// Six hex characters from a new GUID, appended to names so rows from different tests
        /// sharing the store are told apart.
        /// </summary>
        private static string Unico() => Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>Eight random digits after "119": a mobile number with area code.</summary>
        private static string Celular() => "119" + new Random().Next(10000000, 99999999);

        /// <summary>A valid CNPJ from eight random digits and branch 0001.</summary>
        private static string Cnpj()
        {
            // Eight random digits followed by branch 0001 make the first twelve digits; the loop
            // then appends the two check digits.
            var d = Enumerable.Range(0, 8).Select(_ => new Random().Next(10)).Concat(new[] { 0, 0, 0, 1 }).ToList();
            // The first weight string covers the twelve base digits and the second covers
            // thirteen, so the second pass also weighs the check digit just added.
            foreach (var pesos in new[] { "543298765432", "6543298765432" })
            {
                var soma = pesos.Select((p, i) => (p - '0') * d[i]).Sum();
                // A remainder below 2 gives check digit 0, otherwise 11 minus the remainder; a sum
                // of 160 leaves 160 % 11 = 6, so the digit is 5.
                d.Add(soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            // Fourteen digits with no punctuation, typed into the CPF/CNPJ field and later
            // compared as is with the stored CNPJCPF.
            return string.Concat(d);
        }

        /// <summary>Shows the screen again until it holds the text (work the app finishes after going idle).</summary>
        private string Esperar(string texto)
        {
            var tela = _app.Tela;
            // At most 50 rounds of 200 ms, about 10 s; after that the last screen is returned
            // anyway and the caller's assert fails with it.
            for (var i = 0; i < 50 && !tela.Contains(texto); i++)
            {
                Thread.Sleep(200);
                tela = _app.Tela;
            }
            return tela;
        }

        /// <summary>Taps the element whose line ends with the text (the popup's card line holds both options).</summary>
        private string TocarLinha(string fim)
        {
            // Only numbered element lines start with '[' once trimmed; from a line such as "[14]
            // ... | CADASTRAR NOVO CLIENTE" the substring between the brackets gives 14.
            var linha = _app.Tela.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith("[") && l.EndsWith(fim));
            return _app.Executar("tap " + linha.Substring(1, linha.IndexOf(']') - 1));
        }

        private JObject Inserir(string colecao, string campoId, JObject objeto)
        {
            // Holds the Banco object's monitor for the insert so it does not interleave with other
            // code locking that same object.
            lock (Banco)
            {
                return Banco.Inserir(colecao, campoId, objeto);
            }
        }

        /// <summary>
        /// Last match, so the most recently stored customer with that name wins; null when there is
        /// none.
        /// </summary>
        private JObject Cliente(string nome) => Banco.Lista("Clientes").LastOrDefault(c => c.S("Nome") == nome);

        /// <summary>
        /// Main menu, customer list, the plus button, then the popup option that opens a blank
        /// customer form.
        /// </summary>
        private void AbrirCadastroCliente()
        {
            _app.Menu();
            _app.Tocar("| Clientes |");
            _app.Tocar("button: \uF067");
            TocarLinha("| CADASTRAR NOVO CLIENTE");
        }

        [Fact]
        public void Clientes_ListaEFiltroPorNome()
        {
            var nome = "Filtro " + Unico();
            // Two customers seeded straight into the store; only the first holds the filter text.
            Inserir("Clientes", "IdCliente", new JObject { ["Nome"] = nome + " Silva", ["Telefone"] = Celular(), ["IdVendedorUsuario"] = 1 });
            Inserir("Clientes", "IdCliente", new JObject { ["Nome"] = "Outro " + Unico(), ["Telefone"] = Celular(), ["IdVendedorUsuario"] = 1 });
            // Back to the menu after seeding, so the list opened next is loaded once both rows
            // exist.
            _app.Menu();

            var tela = _app.Tocar("| Clientes |");
            Assert.Contains("(ViewClienteLista)", tela);
            Assert.Contains(nome + " Silva", tela);
            Assert.Contains("item: Outro", tela);

            // The filter toolbar icon opens the filter form with its Nome entry.
            _app.Tocar("toolbar: icon U+F0B0");
            _app.Executar($"type {_app.Numero("entry \"Nome\"")} {nome}");
            tela = _app.Tocar("button: Filtrar");

            Assert.Contains("(ViewClienteLista)", tela);
            Assert.Contains(nome + " Silva", tela);
            // After filtering, the seeded row without the typed text is gone from the list.
            Assert.DoesNotContain("item: Outro", tela);
        }

        [Fact]
        public void Clientes_FiltroComNomeCurto_PedeTresCaracteres()
        {
            _app.Menu();
            _app.Tocar("| Clientes |");
            _app.Tocar("toolbar: icon U+F0B0");
            // Two characters, one short of the minimum the alert asks for.
            _app.Executar($"type {_app.Numero("entry \"Nome\"")} Jo");

            var tela = _app.Tocar("button: Filtrar");

            Assert.Contains("Você precisa inserir no mínimo 3 caracteres.", tela);
            // Dismissing the alert leaves the user on the filter form rather than the list.
            Assert.Contains("(ViewClienteFiltro)", _app.Executar("ok"));
        }

        [Fact]
        public void Clientes_CadastroComCepEInscricao_DepoisEdicao()
        {
            var nome = "Empresa " + Unico();
            var cnpj = Cnpj();
            AbrirCadastroCliente();
            _app.Executar($"type {_app.Numero("Nome e sobrenome")} {nome}");
            _app.Executar($"type {_app.Numero("Celular com DDD")} {Celular()}");
            _app.Executar($"type {_app.Numero("CPF/CNPJ")} {cnpj}");
            _app.Executar($"type {_app.Numero("entry \"IE\"")} 110.042.490.114");
            // Typing the CEP fills Endereço and Cidade on the form, and later Bairro and Estado in
            // the stored record, without the test typing them.
            var tela = _app.Executar($"type {_app.Numero("entry \"CEP\"")} 01310100");
            Assert.Contains("entry \"Endereço\": Avenida Paulista", tela);
            Assert.Contains("entry \"Cidade\": São Paulo", tela);
            _app.Executar($"type {_app.Numero("entry \"Número\"")} 1500");

            tela = _app.Tocar("button: SALVAR");

            Assert.Contains("(ViewClienteLista)", tela);
            Assert.Contains(nome, tela);
            var cliente = Cliente(nome);
            // The generated CNPJ is stored exactly as it was typed, digits only.
            Assert.Equal(cnpj, cliente.S("CNPJCPF"));
            Assert.Equal("110.042.490.114", cliente.S("InscricaoEstadual"));
            Assert.Equal("01310100", cliente.S("CEP"));
            Assert.Equal("Bela Vista", cliente.S("Bairro"));
            Assert.Equal("SP", cliente.S("Estado"));

            // Reopens the saved customer; the rename must update that record rather than add one,
            // which the IdCliente comparison below shows.
            _app.Tocar("item: " + nome);
            _app.Executar($"type {_app.Numero("Nome e sobrenome")} {nome} Ltda");
            tela = _app.Tocar("button: SALVAR");

            Assert.Contains(nome + " Ltda", tela);
            Assert.Equal(cliente.I("IdCliente"), Cliente(nome + " Ltda").I("IdCliente"));
        }

        [Fact]
        public void Clientes_CadastroValidacoesEDocumentoExistente()
        {
            // A customer from the seed data whose document, phone and Complemento the test later
            // expects to see unchanged.
            var existente = Banco.Achar("Clientes", "CNPJCPF", "853.174.629-91");
            AbrirCadastroCliente();

            // Validation is checked one rule at a time: no name, then no phone, then a one-word
            // name; each alert is dismissed with ok before the next field is filled.
            Assert.Contains("Informe o nome do cliente.", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            _app.Executar($"type {_app.Numero("Nome e sobrenome")} Fulano");
            Assert.Contains("Informe um número de celular com DDD.", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            _app.Executar($"type {_app.Numero("Celular com DDD")} {Celular()}");
            Assert.Contains("É necessário que você forneça o nome e sobrenome.", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            // The CPF and e-mail fields report errors as they are typed, with no SALVAR needed.
            Assert.Contains("CPF Inválido.", _app.Executar($"type {_app.Numero("CPF/CNPJ")} 529.982.247-24"));
            _app.Executar("ok");
            Assert.Contains("Email inválido.", _app.Executar($"type {_app.Numero("entry \"E-mail\"")} fulano@"));
            _app.Executar("ok");

            // The existing document typed as digits only still matches the stored value and
            // prompts to open that record.
            var tela = _app.Executar($"type {_app.Numero("CPF/CNPJ")} {existente.S("CNPJCPF").Digitos()}");
            Assert.Contains("Este CPF ou CNPJ já existe. Deseja visualizar o cadastro?", tela);
            // Accepting loads the existing customer into the form in place of what was typed, so
            // Fulano is gone.
            tela = _app.Executar("ok");
            Assert.Contains(existente.S("Telefone"), tela);
            Assert.Contains("entry \"Complemento\": Sala 301", tela);
            Assert.DoesNotContain("Fulano", tela);
            // Saving the loaded record as it is must keep its Complemento.
            _app.Tocar("button: SALVAR");
            Assert.Equal("Sala 301", existente.S("Complemento"));
        }

        [Fact]
        public void Clientes_ImportarContatosDoCelular()
        {
            string nomeA = "Contato A " + Unico(), nomeB = "Contato B " + Unico(), foneA = Celular(), foneB = Celular();
            // Phone book written into the data folder: one contact per line, fields split by ';',
            // with the second contact carrying two numbers and an e-mail.
            File.WriteAllLines(Path.Combine(_app.Pasta, "contacts.txt"), new[] { $"{nomeA};{foneA}", $"{nomeB};{foneB},{Celular()};b@x.example" });
            _app.Menu();
            _app.Tocar("| Clientes |");
            _app.Tocar("button: \uF067");

            var tela = TocarLinha("| IMPORTAR CLIENTES DA AGENDA");
            Assert.Contains("(ViewClienteImportarContatos)", tela);
            Assert.Contains(nomeA, tela);
            _app.Tocar("item: " + nomeA);
            _app.Tocar("item: " + nomeB);
            _app.Tocar("button: IMPORTAR");

            // Results appear after the app goes idle, so the test waits for the second contact's
            // line; the number is shown formatted, so "11912345678" becomes "(11) 91234-5678" via
            // Substring(2, 5) and Substring(7).
            tela = Esperar(nomeB + " | (11) " + foneB.Substring(2, 5) + "-" + foneB.Substring(7) + " | Cliente importado.");
            Assert.Contains(nomeA + " | (11) " + foneA.Substring(2, 5) + "-" + foneA.Substring(7) + " | Cliente importado.", tela);
            Assert.Equal(foneA, Cliente(nomeA).S("Telefone"));
            // Exactly one stored row for the contact with two numbers, so the extra phone does not
            // create a second customer.
            Assert.Single(Banco.Lista("Clientes"), c => c.S("Nome") == nomeB);
        }

        [Fact]
        public void Clientes_ImportarSemSelecaoEContatoJaCadastrado()
        {
            string nome = "Contato C " + Unico(), fone = Celular();
            // The same name and phone already exist as a customer, so importing the contact must
            // report it rather than add a copy.
            Inserir("Clientes", "IdCliente", new JObject { ["Nome"] = nome, ["Telefone"] = fone, ["IdVendedorUsuario"] = 1 });
            File.WriteAllLines(Path.Combine(_app.Pasta, "contacts.txt"), new[] { $"{nome};{fone}" });
            _app.Menu();
            _app.Tocar("| Clientes |");
            _app.Tocar("button: \uF067");
            TocarLinha("| IMPORTAR CLIENTES DA AGENDA");

            // IMPORTAR with no contact selected is refused with an alert.
            Assert.Contains("Selecione ao menos um contato.", _app.Tocar("button: IMPORTAR"));
            _app.Executar("ok");
            _app.Tocar("item: " + nome);
            Thread.Sleep(2000); // the command ignores a tap within 2 s of the last one (CreateCommandAsync)
            _app.Tocar("button: IMPORTAR");

            Assert.Contains(nome + " | (11) " + fone.Substring(2, 5) + "-" + fone.Substring(7) + " | Cliente já cadastrado.", Esperar("Cliente já cadastrado."));
            // Still a single row with that name after the import.
            Assert.Single(Banco.Lista("Clientes"), c => c.S("Nome") == nome);
        }

        /// <summary>
        /// The most recently stored user with that e-mail, or null.
        /// </summary>
        private JObject Vendedor(string email) => Banco.Lista("Usuarios").LastOrDefault(u => u.S("Email") == email);

        [Fact]
        public void Vendedores_ListaEBuscaPorNome()
        {
            var nome = "Busca " + Unico();
            // Two sellers seeded as users of owner 1; only the first holds the search text.
            foreach (var n in new[] { nome + " Souza", "Outra " + Unico() })
                Inserir("Usuarios", "IdUsuario", new JObject { ["IdUsuarioProprietario"] = 1, ["IdVendedorUsuario"] = 1, ["IdPerfilUsuario"] = 2, ["IdParceiro"] = 265, ["Nome"] = n, ["Email"] = Unico() + "@loja.example", ["Telefone"] = "(11) 95555-0000", ["Ativo"] = true, ["NivelAcesso"] = 1536 });
            _app.Menu();

            var tela = _app.Tocar("| Vendedores |");
            Assert.Contains("(ViewVendedorLista)", tela);
            Assert.Contains(nome + " Souza", tela);
            Assert.Contains("item: Outra", tela);

            _app.Tocar("toolbar: icon U+F002");
            // The name is typed in upper case and still finds the row, so the search ignores case.
            tela = _app.Executar($"type {_app.Numero("search \"Nome do vendedor\"")} {nome.ToUpperInvariant()}");

            Assert.Contains(nome + " Souza", tela);
            Assert.DoesNotContain("item: Outra", tela);
        }

        [Fact]
        public void Vendedores_CadastroComPermissaoDepoisEdicao()
        {
            var nome = "Vendedor " + Unico();
            var email = Unico() + "@loja.example";
            _app.Menu();
            _app.Tocar("| Vendedores |");
            var tela = _app.Tocar("button: \uF067");
            Assert.Contains("(ViewVendedorCadastro)", tela);
            _app.Executar($"type {_app.Numero("entry \"Nome *\"")} {nome}");
            _app.Executar($"type {_app.Numero("entry \"Telefone *\"")} 11955554444");
            _app.Executar($"type {_app.Numero("entry \"E-mail *\"")} {email}");
            // Permissões expands the permission list; ticking Aplicar Desconto also makes a
            // discount value required.
            _app.Tocar("tap: Permissões");
            _app.Tocar("item: Catálogo de Produtos");
            _app.Tocar("item: Aplicar Desconto");
            Assert.Contains("É necessário inserir um valor de desconto entre 1 e 99%", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            // The discount entry has an empty label; 15 falls inside the 1 to 99 range the alert
            // names.
            _app.Executar($"type {_app.Numero("entry \"\"")} 15");
            Thread.Sleep(2000); // the command ignores a tap within 2 s of the last one

            tela = _app.Tocar("button: SALVAR");

            Assert.Contains("(ViewVendedorLista)", tela);
            // The list line joins the name, the e-mail, the phone formatted from 11955554444, and
            // the status.
            Assert.Contains($"{nome} | {email} | (11) 95555-4444 | Ativo", tela);
            var vendedor = Vendedor(email);
            // Access level and discount are stored on the user record, and IdUsuarioProprietario
            // ties the new seller to user 1.
            Assert.Equal(8192, vendedor.I("NivelAcesso"));
            Assert.Equal((true, 15m), (vendedor.B("HabilitaDesconto"), vendedor.D("Desconto")));
            Assert.Equal(1, vendedor.I("IdUsuarioProprietario"));

            _app.Tocar("item: " + nome);
            _app.Executar($"type {_app.Numero("entry \"Nome *\"")} {nome} Dois");
            // The status switch turns the seller inactive, and tapping both permissions again
            // unticks them.
            _app.Tocar("switch: on");
            _app.Tocar("tap: Permissões");
            _app.Tocar("item: Catálogo de Produtos");
            _app.Tocar("item: Aplicar Desconto");
            tela = _app.Tocar("button: SALVAR");

            Assert.Contains($"{nome} Dois | {email} | (11) 95555-4444 | Inativo", tela);
            // Inactive, and with no permission ticked, NivelAcesso is stored as -1.
            Assert.Equal((false, -1), (Vendedor(email).B("Ativo"), Vendedor(email).I("NivelAcesso")));

            // Saved with nothing ticked, the seller opens again and is given a permission.
            _app.Tocar("item: " + nome);
            Assert.DoesNotContain("switch: on", _app.Tocar("tap: Permissões"));
            _app.Tocar("item: Gerenciar Produtos");
            // A single permission now saves, and NivelAcesso equals that enum value alone.
            Assert.Contains("(ViewVendedorLista)", _app.Tocar("button: SALVAR"));
            Assert.Equal((int)NivelAcessoUsuario.GerenciarProdutos, Vendedor(email).I("NivelAcesso"));
        }

        [Fact]
        public void Vendedores_CadastroValidacoesEEmailJaUsado()
        {
            _app.Menu();
            _app.Tocar("| Vendedores |");
            _app.Tocar("button: \uF067");
            // Nome left empty, a phone that is too short and an e-mail without '@', so a single
            // alert lists all three problems.
            _app.Executar($"type {_app.Numero("entry \"Telefone *\"")} 1195");
            _app.Executar($"type {_app.Numero("entry \"E-mail *\"")} sem-arroba");

            var tela = _app.Tocar("button: SALVAR");
            Assert.Contains("Os seguintes campos são obrigatórios ou estão inválidos:", tela);
            Assert.Contains("Nome é obrigatório", tela);
            Assert.Contains("Formato do E-mail Inválido", tela);
            Assert.Contains("Tamanho mínimo do telefone é de 14 caracteres", tela);
            _app.Executar("ok");

            _app.Executar($"type {_app.Numero("entry \"Nome *\"")} Repetido {Unico()}");
            _app.Executar($"type {_app.Numero("entry \"Telefone *\"")} 11955554444");
            // The harness's login e-mail already belongs to a user, so saving is refused and the
            // form stays open.
            _app.Executar($"type {_app.Numero("entry \"E-mail *\"")} {AppHarness.Email}");
            tela = _app.Tocar("button: SALVAR");
            Assert.Contains("O e-mail informado já possui cadastro.", tela);
            Assert.Contains("(ViewVendedorCadastro)", _app.Executar("ok"));
        }
    }
}
