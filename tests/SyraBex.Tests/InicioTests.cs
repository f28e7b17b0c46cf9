using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// The program starts through MainActivity and routes a user with no session to the login screen.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class InicioTests
    {
        private readonly AppHarness _app;

        public InicioTests(AppHarness app)
        {
            _app = app;
        }

        [Fact]
        public void Inicio_MostraLogin()
        {
            var tela = _app.TelaInicial;
            Assert.Contains("(ViewUsuarioLogin)", tela);
            Assert.Contains("entry \"E-mail\"", tela);
            Assert.Contains("LOGIN", tela);
            Assert.Empty(Android.Screen.Errors);
        }
    }
}
