using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// The program as a user meets it, started once per test run: a fresh data folder, the backend stand-in on a
    /// free port, and MainActivity on the screen stand-in (as examples/Host starts it).
    /// </summary>
    public sealed class AppHarness : IDisposable
    {
        public AppHarness()
        {
            Pasta = Path.Combine(Path.GetTempPath(), "syrabex-testes-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SYRABEX_DATA_DIR", Pasta);
            Servidor = Backend.Program.Start();
            Environment.SetEnvironmentVariable("SYRABEX_API_URL", Backend.Program.UrlBase(Servidor));
            Android.Screen.Start(typeof(SyraBex.Zentero.Droid.MainActivity));
            TelaInicial = Tela;
        }

        public const string Email = "vendedor@loja.example";

        public const string Senha = "senha123";

        /// <summary>The phone's language (the Android stand-in runs the app in pt-BR).</summary>
        public static readonly System.Globalization.CultureInfo Idioma = new System.Globalization.CultureInfo("pt-BR");

        /// <summary>The first screen the program showed, before any test acted.</summary>
        public string TelaInicial { get; }

        public string Pasta { get; }

        public WebApplication Servidor { get; }

        /// <summary>The screen after typing a line (tap N, type N text, back...) and waiting for the app.</summary>
        public string Executar(string comando) => Android.Screen.Execute(comando);

        public string Tela => Android.Screen.Show();

        /// <summary>The number the screen gives the first element whose line holds the text.</summary>
        public int Numero(string texto) => Android.Screen.Find(texto);

        /// <summary>Taps the first element whose line holds the text.</summary>
        public string Tocar(string texto) => Executar("tap " + Numero(texto));

        /// <summary>
        /// Back to the main menu as a user gets there: answers what is asked, goes back, and logs in with the seeded
        /// account when the login screen shows.
        /// </summary>
        public string Menu()
        {
            var tela = Tela;
            for (var i = 0; i < 15; i++)
            {
                var ultimaLinha = tela.TrimEnd().Split('\n')[^1];
                if (ultimaLinha.StartsWith("!!") || ultimaLinha.StartsWith("??"))
                    tela = Executar("cancel");
                else if (tela.Split('\n').First(l => l.StartsWith("==")) is var topo && topo.Contains("(ViewMainMenu)") && !topo.Contains(" over "))
                    return tela;
                else if (tela.Contains("(ViewUsuarioLogin)"))
                {
                    Executar($"type {Numero("entry \"E-mail\"")} {Email}");
                    Executar($"type {Numero("entry \"Senha\"")} {Senha}");
                    tela = Tocar("button: LOGIN");
                }
                else
                    tela = Executar("back");
            }
            throw new InvalidOperationException("O menu não voltou:\n" + tela);
        }

        public void Dispose()
        {
            Servidor.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(Pasta, true);
        }
    }

    [CollectionDefinition(Nome)]
    public class AppCollection : ICollectionFixture<AppHarness>
    {
        public const string Nome = "App";
    }
}
