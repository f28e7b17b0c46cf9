using System;
using System.IO;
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
        }

        public string Pasta { get; }

        public WebApplication Servidor { get; }

        /// <summary>The screen after typing a line (tap N, type N text, back...) and waiting for the app.</summary>
        public string Executar(string comando) => Android.Screen.Execute(comando);

        public string Tela => Android.Screen.Show();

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
