using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// Log in with e-mail and password; the app's ApiServiceModel signs in against the backend stand-in.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class LoginTests
    {
        private readonly AppHarness _app;

        public LoginTests(AppHarness app)
        {
            _app = app;
        }

        [Fact]
        public void Login_ContaSemeada_AbreMenu()
        {
            var tela = _app.Menu();

            Assert.Contains("(ViewMainMenu)", tela);
            Assert.Contains("Vendedora Demo", tela);
            Assert.Contains("Pedidos", tela);
        }
    }
}
