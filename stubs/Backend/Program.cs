// Stand-in for the app's backend REST API (*.commerce-api.example), ViaCEP and the IXDELIO sign-in: entry point, routing and auth.
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    /// <summary>
    /// O app envia "https://usuario.commerce-api.example/api/v2/x" para "http://127.0.0.1:PORTA/usuario.commerce-api.example/api/v2/x".
    /// Chamadas ao próprio backend são roteadas por (verbo, caminho após /api/vN/ em minúsculas); os serviços de fora pelo primeiro segmento.
    /// </summary>
    public static partial class Program
    {
        private static readonly List<(string Verbo, string[] Partes, bool Anonima, Func<Req, object> Acao)> _rotas = new List<(string, string[], bool, Func<Req, object>)>();

        public static void Main(string[] args)
        {
            var indice = Array.IndexOf(args, "--urls");
            var url = indice >= 0 && indice + 1 < args.Length ? args[indice + 1] : "http://127.0.0.1:5080";

            var app = Start(url);
            Console.WriteLine($"Backend stand-in em {UrlBase(app)} (Ctrl+C encerra)");
            app.WaitForShutdown();
        }

        /// <summary>Sobe o backend em url (porta 0 = porta livre) e devolve o app já escutando. O Banco fica em app.Services.</summary>
        public static WebApplication Start(string url = "http://127.0.0.1:0")
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ApplicationName = typeof(Program).Assembly.GetName().Name, Args = new[] { "--hostBuilder:reloadConfigOnChange=false" } });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            builder.Services.AddSingleton<Banco>();

            var app = builder.Build();
            app.Run(Atender);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>Endereço em que o app escuta, sem barra final (ex.: http://127.0.0.1:5080).</summary>
        public static string UrlBase(WebApplication app) =>
            app.Services.GetRequiredService<Microsoft.AspNetCore.Hosting.Server.IServer>().Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/');

        static Program()
        {
            RotasUsuario();
            RotasProduto();
            RotasPedido();
            RotasFreteConfiguracao();
            RotasPagamento();
            _rotas.Sort((a, b) => a.Partes.Count(p => p.StartsWith("{")).CompareTo(b.Partes.Count(p => p.StartsWith("{"))));
        }

        private static void R(string verbo, string padrao, Func<Req, object> acao, bool anonima = false) =>
            _rotas.Add((verbo, padrao.ToLowerInvariant().Split('/'), anonima, acao));

        private static async Task Atender(HttpContext http)
        {
            var banco = http.RequestServices.GetRequiredService<Banco>();
            var segmentos = http.Request.Path.Value.Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            string texto;
            using (var leitor = new StreamReader(http.Request.Body, Encoding.UTF8))
            {
                texto = await leitor.ReadToEndAsync();
            }

            object resultado;
            lock (banco)
            {
                try
                {
                    resultado = Despachar(http, banco, segmentos, texto);
                }
                catch (Exception ex)
                {
                    resultado = Falha(500, ex.Message);
                }
            }

            var resposta = resultado as Resposta ?? new Resposta { Corpo = resultado == null ? JValue.CreateNull() : JToken.FromObject(resultado) };
            http.Response.StatusCode = resposta.Status;
            if (resposta.Redirecionar != null)
            {
                http.Response.Headers["Location"] = resposta.Redirecionar;
                return;
            }
            http.Response.ContentType = resposta.Tipo;
            await http.Response.Body.WriteAsync(resposta.Bytes ?? Encoding.UTF8.GetBytes(resposta.Html ?? resposta.Corpo.ToString(Formatting.None)));
        }

        private static object Despachar(HttpContext http, Banco banco, string[] segmentos, string texto)
        {
            if (segmentos.Length == 0)
                return Falha(404, "Recurso não encontrado.");

            var host = segmentos[0].ToLowerInvariant();
            var req = new Req { Http = http, Banco = banco, Texto = texto, Base = $"{http.Request.Scheme}://{http.Request.Host}" };

            switch (host)
            {
                case "viacep.com.br": return ViaCep(req, segmentos);
                case "api.ixdelio.com.br": return Ixdelio(req, string.Join("/", segmentos.Skip(1)).ToLowerInvariant());
                case "pagseguro": return ConsentirPagSeguro(req);
                case "conta.ixdelio.com.br": return new Resposta { Status = 302, Redirecionar = req.Q("dest") ?? "app://syrabex.ixdelio" };
                case "imagens": return banco.Arquivos.TryGetValue(segmentos.Last(), out var bytes) ? new Resposta { Bytes = bytes, Tipo = "image/" + Path.GetExtension(segmentos.Last()).TrimStart('.') } : Falha(404, "Imagem não encontrada.");
            }

            // Próprio backend: {servico}.commerce-api.example/api/vN/caminho
            var inicio = Array.FindIndex(segmentos, s => s.Equals("api", StringComparison.OrdinalIgnoreCase));
            if (inicio < 0 || inicio + 1 >= segmentos.Length || !segmentos[inicio + 1].StartsWith("v", StringComparison.OrdinalIgnoreCase))
                return Falha(404, "Recurso não encontrado.");

            var partes = segmentos.Skip(inicio + 2).Select(s => s.ToLowerInvariant()).ToArray();
            var verbo = http.Request.Method.ToUpperInvariant();

            foreach (var rota in _rotas)
            {
                if (rota.Verbo != verbo || rota.Partes.Length != partes.Length)
                    continue;

                var valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var confere = true;
                for (var i = 0; i < partes.Length && confere; i++)
                {
                    if (rota.Partes[i].StartsWith("{"))
                        valores[rota.Partes[i].Trim('{', '}')] = segmentos[inicio + 2 + i];
                    else
                        confere = rota.Partes[i] == partes[i];
                }
                if (!confere)
                    continue;

                req.Rota = valores;
                req.Usuario = UsuarioDoToken(http, banco);
                if (req.Usuario == null && !rota.Anonima)
                    return Falha(401, "Token ausente, inválido ou expirado.");

                try
                {
                    req.Corpo = Json.Ler(texto);
                }
                catch (JsonException)
                {
                    return Falha(400, "Corpo JSON inválido.");
                }
                return rota.Acao(req);
            }

            return Falha(404, $"Rota não encontrada: {verbo} /{string.Join("/", partes)}");
        }

        private static JObject UsuarioDoToken(HttpContext http, Banco banco)
        {
            var cabecalho = http.Request.Headers["Authorization"].ToString();
            if (!cabecalho.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return null;

            var token = cabecalho.Substring(7).Trim();
            if (token.Length == 0 || !banco.Sessoes.TryGetValue(token, out var sessao) || sessao.Expira < DateTime.Now)
                return null;

            return banco.Achar("Usuarios", "IdUsuario", sessao.IdUsuario);
        }

        #region Respostas

        /// <summary>Envelope ServiceResponseResult: {Code, Message, Result}; 1001 = sucesso.</summary>
        private static JObject Env(object resultado, int codigo = 1001, string mensagem = "") =>
            new JObject { ["Code"] = codigo, ["Message"] = mensagem, ["Result"] = resultado == null ? JValue.CreateNull() : JToken.FromObject(resultado) };

        /// <summary>ServiceResponse: {Code, Message}.</summary>
        private static JObject Sr(int codigo = 1001, string mensagem = "Operação realizada com sucesso.") =>
            new JObject { ["Code"] = codigo, ["Message"] = mensagem };

        private static Resposta Falha(int status, string mensagem) =>
            new Resposta { Status = status, Corpo = Sr(1002, mensagem) };

        #endregion
    }

    public sealed class Resposta
    {
        public int Status { get; set; } = 200;
        public JToken Corpo { get; set; }
        public string Redirecionar { get; set; }
        public string Html { get; set; }
        public byte[] Bytes { get; set; }
        public string Tipo { get; set; } = "application/json; charset=utf-8";
    }

    /// <summary>Uma chamada: valores da rota, query, corpo JSON e o usuário do token.</summary>
    public sealed class Req
    {
        public HttpContext Http { get; set; }
        public Banco Banco { get; set; }
        public Dictionary<string, string> Rota { get; set; } = new Dictionary<string, string>();
        public string Texto { get; set; }
        public JToken Corpo { get; set; }
        public JObject Usuario { get; set; }
        public string Base { get; set; }

        /// <summary>Valor da rota ou da query (nome sem caixa).</summary>
        public string Q(string nome) => Rota.TryGetValue(nome, out var valor) ? valor : Http.Request.Query[nome].FirstOrDefault();

        public int QI(string nome) => int.TryParse(Q(nome), out var numero) ? numero : 0;

        public bool? QB(string nome) => bool.TryParse(Q(nome), out var valor) ? valor : (bool?)null;

        public decimal? QD(string nome) => decimal.TryParse(Q(nome), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var valor) ? valor : (decimal?)null;

        /// <summary>Loja do usuário: o IdVendedorUsuario (o próprio id para o dono, o do dono para um vendedor).</summary>
        public int Loja => Usuario.I("IdVendedorUsuario") != 0 ? Usuario.I("IdVendedorUsuario") : Usuario.I("IdUsuario");

        public JObject CorpoObjeto => Corpo as JObject ?? new JObject();
    }
}
