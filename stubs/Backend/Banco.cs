// Stand-in for the app's backend REST API: the in-memory store (collections of JSON objects seeded from seed.json).
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    /// <summary>
    /// Coleções de objetos JSON em memória, semeadas do seed.json embutido. Cada array do topo do arquivo vira uma
    /// coleção; cada objeto do topo fica em Config. Nada é gravado em disco.
    /// </summary>
    public sealed class Banco
    {
        private readonly Dictionary<string, List<JObject>> _colecoes = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> _sequencias = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public Banco()
        {
            var semente = (JObject)Json.Ler(Recurso("seed.json"));
            Config = new JObject();

            foreach (var propriedade in semente.Properties())
            {
                if (propriedade.Value is JArray lista)
                    _colecoes[propriedade.Name] = lista.OfType<JObject>().ToList();
                else
                    Config[propriedade.Name] = propriedade.Value;
            }

            Ceps = ((JArray)Json.Ler(Recurso("ceps.json"))).OfType<JObject>().ToList();

            // Os pedidos semeados foram feitos DiasAtras dias antes da partida, e dentro do mês corrente, para que o
            // painel do mês e os extratos do dia os mostrem.
            var agora = DateTime.Now;
            foreach (var pedido in Lista("Pedidos").Where(p => p.V("DiasAtras") != null))
            {
                var data = agora.AddDays(-pedido.I("DiasAtras"));
                if (data.Month != agora.Month)
                    data = agora.Date.AddDays(1 - agora.Day).Add(agora.TimeOfDay);
                pedido.Remove("DiasAtras");
                pedido["DataHora"] = data;
                foreach (var status in pedido["PedidoStatus"])
                    status["DataHora"] = data;
            }
        }

        public JObject Config { get; }

        public List<JObject> Ceps { get; }

        /// <summary>Arquivos enviados (fotos), servidos em /imagens/{nome}.</summary>
        public Dictionary<string, byte[]> Arquivos { get; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Token de acesso -> (IdUsuario, expiração).</summary>
        public Dictionary<string, (int IdUsuario, DateTime Expira)> Sessoes { get; } = new Dictionary<string, (int, DateTime)>();

        public List<JObject> Lista(string colecao)
        {
            if (!_colecoes.TryGetValue(colecao, out var lista))
                _colecoes[colecao] = lista = new List<JObject>();
            return lista;
        }

        public IEnumerable<JObject> Onde(string colecao, string campo, object valor)
        {
            var alvo = JToken.FromObject(valor);
            return Lista(colecao).Where(o => JToken.DeepEquals(o.V(campo), alvo));
        }

        public JObject Achar(string colecao, string campo, object valor) => Onde(colecao, campo, valor).FirstOrDefault();

        public JObject Inserir(string colecao, string campoId, JObject objeto)
        {
            objeto[campoId] = Proximo(campoId);
            Lista(colecao).Add(objeto);
            return objeto;
        }

        /// <summary>Próximo id para o nome de campo dado, acima de qualquer valor desse campo já existente em qualquer coleção.</summary>
        public int Proximo(string campoId)
        {
            if (!_sequencias.TryGetValue(campoId, out var atual))
            {
                atual = _colecoes.Values.SelectMany(l => l).SelectMany(o => o.DescendantsAndSelf().OfType<JProperty>())
                    .Where(p => p.Name.Equals(campoId, StringComparison.OrdinalIgnoreCase) && p.Value.Type == JTokenType.Integer)
                    .Select(p => (int)p.Value).DefaultIfEmpty(0).Max();
            }
            _sequencias[campoId] = ++atual;
            return atual;
        }

        private static string Recurso(string nome)
        {
            using (var leitor = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(nome)))
            {
                return leitor.ReadToEnd();
            }
        }
    }

    /// <summary>Leitura e acesso a JSON com as convenções do app (decimais exatos, nomes sem caixa).</summary>
    public static class Json
    {
        public static JToken Ler(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return null;

            using (var leitor = new JsonTextReader(new StringReader(texto)) { FloatParseHandling = FloatParseHandling.Decimal, DateParseHandling = DateParseHandling.DateTime })
            {
                return JToken.Load(leitor, new JsonLoadSettings { CommentHandling = CommentHandling.Ignore });
            }
        }

        public static JToken V(this JToken objeto, string campo) => (objeto as JObject)?.GetValue(campo, StringComparison.OrdinalIgnoreCase);

        public static string S(this JToken objeto, string campo)
        {
            var valor = objeto.V(campo);
            return valor == null || valor.Type == JTokenType.Null ? null : (string)valor;
        }

        public static int I(this JToken objeto, string campo)
        {
            var valor = objeto.V(campo);
            return valor == null || valor.Type == JTokenType.Null || !int.TryParse(valor.ToString(), out var numero) ? 0 : numero;
        }

        public static decimal D(this JToken objeto, string campo)
        {
            var valor = objeto.V(campo);
            return valor == null || valor.Type == JTokenType.Null ? 0 : (decimal)valor;
        }

        public static bool B(this JToken objeto, string campo)
        {
            var valor = objeto.V(campo);
            return valor != null && valor.Type == JTokenType.Boolean && (bool)valor;
        }

        public static DateTime? Data(this JToken objeto, string campo)
        {
            var valor = objeto.V(campo);
            return valor == null || valor.Type == JTokenType.Null ? (DateTime?)null : (DateTime)valor;
        }

        /// <summary>Copia os campos da origem para o alvo, sem distinguir caixa nos nomes. Nulos são ignorados quando pedido.</summary>
        public static JObject Mesclar(this JObject alvo, JObject origem, bool ignorarNulos, params string[] exceto)
        {
            foreach (var propriedade in origem?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                if (exceto.Contains(propriedade.Name, StringComparer.OrdinalIgnoreCase) || (ignorarNulos && propriedade.Value.Type == JTokenType.Null))
                    continue;

                var existente = alvo.Properties().FirstOrDefault(p => p.Name.Equals(propriedade.Name, StringComparison.OrdinalIgnoreCase));
                if (existente != null)
                    existente.Value = propriedade.Value.DeepClone();
                else
                    alvo[propriedade.Name] = propriedade.Value.DeepClone();
            }
            return alvo;
        }

        public static JObject Copia(this JObject objeto, params string[] sem)
        {
            var copia = (JObject)objeto.DeepClone();
            foreach (var nome in sem)
                copia.Properties().FirstOrDefault(p => p.Name.Equals(nome, StringComparison.OrdinalIgnoreCase))?.Remove();
            return copia;
        }

        public static bool Contem(this string texto, string parte) =>
            string.IsNullOrEmpty(parte) || (texto ?? "").Contains(parte, StringComparison.OrdinalIgnoreCase);

        public static string Digitos(this string texto) => new string((texto ?? "").Where(char.IsDigit).ToArray());
    }
}
