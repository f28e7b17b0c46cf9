// Stand-in for the app's backend REST API: host usuario (login, account, sellers, push messages) and the IXDELIO / ViaCEP outside services.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyraBexSegurancaCadastro;

namespace Backend
{
    public static partial class Program
    {
        private const string SeparadorLogin = ":syrabex:";
        private const string SeparadorCadastro = "|Z@pC0mm3rc3|";

        private static void RotasUsuario()
        {
            R("POST", "usuario/logar", r => Logar(r, false), true);
            R("POST", "usuario/logar/mododev", r => Logar(r, true), true);
            R("GET", "usuario/buscarporid", r =>
            {
                var usuario = r.Banco.Achar("Usuarios", "IdUsuario", r.QI("id"));
                var visivel = usuario != null && (usuario.I("IdUsuario") == r.Usuario.I("IdUsuario") || usuario.I("IdVendedorUsuario") == r.Loja);
                return visivel ? new JArray(usuario.Copia("Senha")) : new JArray();
            });
            R("GET", "usuario/capanhavinculo", r =>
            {
                var vinculo = r.Banco.Achar("CampanhasVinculo", "IdUsuario", r.Loja);
                return vinculo == null ? Env(null, 1004, "Usuário sem vínculo de campanha.") : Env(vinculo.Copia("IdUsuario"));
            });
            R("GET", "parceiro/retornaporusuario", r =>
            {
                var parceiro = r.Banco.Achar("Parceiros", "Id", r.Usuario.I("IdParceiro"));
                return parceiro == null ? Env(null, 1004, "Parceiro não encontrado.") : Env(parceiro);
            });
            R("GET", "parceiro/{id}/politica", r =>
            {
                var politica = r.Banco.Onde("Politicas", "IdParceiro", r.QI("id")).LastOrDefault(p => p.B("Ativo"));
                return politica == null ? Env(null, 1004, "Política não encontrada.") : Env(politica);
            }, true);
            R("PUT", "usuario/atualizar", r =>
            {
                var dados = r.CorpoObjeto;
                var foto = dados.S("Foto");
                if (!string.IsNullOrEmpty(foto) && !foto.Contains("://"))
                    dados["Foto"] = GuardarImagem(r, foto, dados.S("FotoExt")) ?? r.Usuario.S("Foto");
                r.Usuario.Mesclar(dados, true, "IdUsuario", "IdParceiro", "IdPerfilUsuario", "IdVendedorUsuario", "Email", "Senha", "NivelAcesso");
                return true;
            });
            R("PUT", "usuario/atualizaremailusuario", r =>
            {
                var usuario = r.QI("IdUsuario") == r.Usuario.I("IdUsuario") ? r.Usuario : VendedorDoDono(r, r.QI("IdUsuario"));
                var email = r.Q("Email")?.Trim();
                if (usuario == null)
                    return Sr(1004, "Usuário não encontrado.");
                if (string.IsNullOrEmpty(email) || !email.Contains('@'))
                    return Sr(1002, "E-mail inválido.");
                if (r.Banco.Lista("Usuarios").Any(u => u != usuario && string.Equals(u.S("Email"), email, StringComparison.OrdinalIgnoreCase)))
                    return Sr(1002, "Este e-mail já está em uso por outra conta.");
                usuario["Email"] = email;
                return Sr();
            });
            R("PUT", "usuario/atualizarsenha", r =>
            {
                var usuario = r.Banco.Achar("Usuarios", "IdUsuario", r.Corpo.I("IdUsuario"));
                if (usuario != r.Usuario)
                    return Sr(1004, "Usuário não encontrado.");
                if (usuario.S("Senha") != r.Corpo.S("SenhaAtual"))
                    return Sr(1002, "A senha atual não confere.");
                if (string.IsNullOrWhiteSpace(r.Corpo.S("NovaSenha")))
                    return Sr(1002, "Informe a nova senha.");
                usuario["Senha"] = r.Corpo.S("NovaSenha");
                return Sr(1001, "Senha alterada.");
            });
            R("PUT", "usuario/recuperarsenha", r =>
            {
                var usuario = AcharPorEmail(r.Banco, r.Q("usuarioHash"));
                if (usuario == null || usuario.I("IdParceiro") != r.QI("idParceiro"))
                    return Falha(404, "E-mail inválido ou não encontrado.");
                var configuracao = r.Banco.Achar("ConfiguracoesParceiro", "IdParceiro", usuario.I("IdParceiro"));
                Enviar(r.Banco, usuario.S("Email"), "Recuperação de senha", $"Para criar uma nova senha acesse {configuracao.S("UrlAlteracaoSenha")}?token={Guid.NewGuid():N}");
                return true;
            }, true);
            R("POST", "usuario/cadastrar", r =>
            {
                var partes = Decifrar(r.Corpo)?.Split(SeparadorCadastro);
                if (partes == null || partes.Length != 4 || !int.TryParse(partes[3], out var idParceiro))
                    return Falha(400, "Dados de cadastro inválidos.");
                if (AcharPorEmail(r.Banco, partes[0]) != null)
                    return Cadastro(false, 0, "O e-mail informado já possui cadastro.");
                var novo = NovoUsuario(r.Banco, partes[0], partes[1], partes[2], idParceiro, 1, 0, null);
                if (r.QB("sendEmailBoasVindas") == true)
                    Enviar(r.Banco, partes[0], "Boas-vindas", "Sua conta foi criada.");
                return Cadastro(true, novo.I("IdUsuario"), "Cadastro realizado com sucesso.");
            }, true);
            R("GET", "ixdelio/verificaprimeiroacesso/{publicid}", r =>
            {
                var vinculo = r.Banco.Achar("VinculosIXDELIO", "PublicId", r.Q("publicid"));
                var usuario = vinculo == null ? null : r.Banco.Achar("Usuarios", "IdUsuario", vinculo.I("IdUsuario"));
                return usuario == null ? Env(null, 1004, "Primeiro acesso.") : Env(new SegurancaCadastro().Encrypt(usuario.S("Email")));
            }, true);
            R("POST", "ixdelio/inserevinculoixdelio", r =>
            {
                var vinculo = r.CorpoObjeto;
                if (string.IsNullOrEmpty(vinculo.S("PublicId")) || vinculo.I("IdUsuario") != r.Usuario.I("IdUsuario"))
                    return Env(0, 1002, "Vínculo inválido.");
                r.Banco.Lista("VinculosIXDELIO").RemoveAll(v => v.S("PublicId") == vinculo.S("PublicId"));
                vinculo["DataCadastro"] = DateTime.Now;
                vinculo["EmailSyraBex"] = r.Usuario.S("Email");
                return Env(r.Banco.Inserir("VinculosIXDELIO", "IdUsuarioVinculoIXDELIO", vinculo).I("IdUsuarioVinculoIXDELIO"));
            });
            R("GET", "usuario/textocompartilhamento/{tipo}", r => Env(TextosDaLoja(r).S(r.Q("tipo"))));
            R("PUT", "usuario/textocompartilhamento/{tipo}", r =>
            {
                var texto = r.Corpo.S("Texto");
                TextosDaLoja(r)[Capitalizar(r.Q("tipo"))] = texto;
                return Env(texto);
            });

            // Vendedores da loja do dono
            R("GET", "usuario/buscarporproprietario/vendedor", r =>
            {
                var tipo = r.Q("tipoLista") ?? "Todos";
                return new JArray(r.Banco.Onde("Usuarios", "IdUsuarioProprietario", r.Usuario.I("IdUsuario"))
                    .Where(v => tipo == "Todos" || v.B("Ativo") == (tipo == "ApenasAtivos"))
                    .OrderBy(v => v.S("Nome")).Select(Vendedor));
            });
            R("POST", "usuario/cadastrar/vendedor", r =>
            {
                var dados = r.CorpoObjeto;
                if (string.IsNullOrWhiteSpace(dados.S("Nome")) || !(dados.S("Email") ?? "").Contains('@'))
                    return Cadastro(false, 0, "Informe nome e e-mail válidos.");
                if (AcharPorEmail(r.Banco, dados.S("Email")) != null)
                    return Cadastro(false, 0, "O e-mail informado já possui cadastro.");
                var senha = Guid.NewGuid().ToString("N").Substring(0, 8);
                var novo = NovoUsuario(r.Banco, dados.S("Email").Trim(), senha, dados.S("Telefone"), r.Usuario.I("IdParceiro"), 2, dados.I("NivelAcesso"), r.Usuario);
                novo["Nome"] = dados.S("Nome");
                novo["HabilitaDesconto"] = dados.B("HabilitaDesconto");
                novo["Desconto"] = dados.D("ValorDesconto");
                Enviar(r.Banco, novo.S("Email"), "Acesso de vendedor", $"Você foi cadastrado por {r.Usuario.S("NomeComercial") ?? r.Usuario.S("Nome")}. Sua senha provisória é {senha}");
                return Cadastro(true, novo.I("IdUsuario"), "Vendedor cadastrado.");
            });
            R("PUT", "usuario/atualizar/vendedor", r =>
            {
                var dados = r.CorpoObjeto;
                var vendedor = VendedorDoDono(r, dados.I("IdUsuario"));
                if (vendedor == null)
                    return Falha(404, "Vendedor não encontrado.");
                vendedor.Mesclar(dados, true, "IdUsuario", "IdParceiro", "ValorDesconto");
                vendedor["Desconto"] = dados.D("ValorDesconto");
                return Vendedor(vendedor);
            });
            R("PUT", "usuario/atualizanivelacessovendedor/{id}/{nivel}", r =>
            {
                var vendedor = VendedorDoDono(r, r.QI("id"));
                if (vendedor == null)
                    return Falha(404, "Vendedor não encontrado.");
                vendedor["NivelAcesso"] = r.QI("nivel");
                return true;
            });

            // Mensagens push
            R("GET", "mensagempush/obtermensagensusuario", r =>
            {
                var idUsuario = r.Usuario.I("IdUsuario");
                var mensagens = r.Banco.Lista("Mensagens").Where(m => m.I("IdUsuario") == 0 || m.I("IdUsuario") == idUsuario)
                    .OrderByDescending(m => m.Data("DataHoraEnvio")).Select(m =>
                    {
                        var mensagem = m.Copia("IdUsuario");
                        foreach (var acao in r.Banco.Lista("AcoesMensagens").Where(a => a.I("IdUsuario") == idUsuario && a.I("IdMensagemPush") == m.I("IdMensagemPush")))
                            mensagem[acao.S("Campo")] = acao["Data"];
                        return mensagem;
                    }).ToList();
                return Env(new JObject
                {
                    ["QtdNaoAberto"] = mensagens.Count(m => m.Data("DataAberto") == null),
                    ["QtdRecebido"] = mensagens.Count,
                    ["QtdAberto"] = mensagens.Count(m => m.Data("DataAberto") != null),
                    ["Mensagens"] = new JArray(mensagens)
                });
            });
            R("PUT", "mensagempush/gravaracao/{idusuario}/{idmensagem}/{tipo}", r =>
            {
                if (r.QI("idusuario") != r.Usuario.I("IdUsuario") || r.Banco.Achar("Mensagens", "IdMensagemPush", r.QI("idmensagem")) == null)
                    return Sr(1002, "Mensagem não encontrada.");
                var campo = r.Q("tipo").ToLowerInvariant() switch { "enviado" or "1" => "DataEnviado", "recebido" or "2" => "DataRecebido", _ => "DataAberto" };
                r.Banco.Lista("AcoesMensagens").Add(new JObject { ["IdUsuario"] = r.Usuario.I("IdUsuario"), ["IdMensagemPush"] = r.QI("idmensagem"), ["Campo"] = campo, ["Data"] = DateTime.Now });
                return Sr();
            });
            R("POST", "mensagem/registerdevice", r =>
            {
                r.Banco.Lista("Dispositivos").RemoveAll(d => d.S("Hwid") == r.Corpo.S("Hwid"));
                r.Banco.Lista("Dispositivos").Add(r.CorpoObjeto);
                return true;
            });
        }

        #region Login

        private static object Logar(Req r, bool modoDev)
        {
            var partes = Decifrar(r.Corpo)?.Split(SeparadorLogin);
            if (partes == null || partes.Length != 3)
                return Falha(400, "Não foi possível ler os dados de acesso.");

            var usuario = AcharPorEmail(r.Banco, partes[0]);
            if (usuario == null)
                return Falha(404, "E-mail ou senha incorretos.");

            var senhaConfere = modoDev ? partes[1] == r.Banco.Config.S("SenhaModoDev") : partes[1] == usuario.S("Senha");
            if (!senhaConfere || usuario.I("IdParceiro").ToString() != partes[2] || usuario.V("Ativo")?.Type == JTokenType.Boolean && !usuario.B("Ativo"))
                return Falha(401, "E-mail ou senha incorretos.");

            var criacao = DateTime.Now;
            var expiracao = criacao.AddHours(r.Banco.Config.I("HorasToken"));
            var token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            r.Banco.Sessoes[token] = (usuario.I("IdUsuario"), expiracao);

            return new JObject
            {
                ["SucessoResponse"] = new JObject { ["Sucesso"] = true, ["StatusCode"] = 200, ["Mensagem"] = "Usuário autenticado." },
                ["Usuario"] = usuario.Copia("Senha"),
                ["Token"] = new JObject { ["Autenticado"] = true, ["DataCriacao"] = criacao, ["DataExpiracao"] = expiracao, ["Mensagem"] = "OK", ["Token"] = token }
            };
        }

        private static string Decifrar(JToken corpo)
        {
            try
            {
                return corpo?.Type == JTokenType.String ? new SegurancaCadastro().Decrypt((string)corpo) : null;
            }
            catch (Exception ex) when (ex is FormatException || ex is System.Security.Cryptography.CryptographicException)
            {
                return null;
            }
        }

        private static JObject AcharPorEmail(Banco banco, string email) =>
            banco.Lista("Usuarios").FirstOrDefault(u => !string.IsNullOrEmpty(email) && string.Equals(u.S("Email"), email.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>Dono (perfil 1, vendedor de si mesmo) ou vendedor (perfil 2) da loja do dono dado.</summary>
        private static JObject NovoUsuario(Banco banco, string email, string senha, string telefone, int idParceiro, int perfil, int nivelAcesso, JObject dono)
        {
            var usuario = new JObject
            {
                ["IdPerfilUsuario"] = perfil,
                ["IdUsuarioProprietario"] = dono?.I("IdUsuario") ?? 0,
                ["Nome"] = email.Split('@')[0],
                ["NomeComercial"] = dono?.S("NomeComercial"),
                ["Email"] = email.Trim(),
                ["Senha"] = senha,
                ["Telefone"] = telefone,
                ["Ativo"] = true,
                ["DataCadastro"] = DateTime.Now,
                ["NivelAcesso"] = nivelAcesso,
                ["IdParceiro"] = idParceiro,
                ["HabilitarCompraOnLine"] = true
            };
            banco.Inserir("Usuarios", "IdUsuario", usuario);
            usuario["IdVendedorUsuario"] = dono?.I("IdUsuario") ?? usuario.I("IdUsuario");
            return usuario;
        }

        /// <summary>Retorno de cadastro de usuário: {Sucesso, UsuarioID, Mensagem}.</summary>
        private static JObject Cadastro(bool sucesso, int idUsuario, string mensagem) =>
            new JObject { ["Sucesso"] = sucesso, ["UsuarioID"] = idUsuario, ["Mensagem"] = mensagem };

        private static JObject VendedorDoDono(Req r, int idUsuario)
        {
            var vendedor = r.Banco.Achar("Usuarios", "IdUsuario", idUsuario);
            return vendedor != null && vendedor.I("IdUsuarioProprietario") == r.Usuario.I("IdUsuario") ? vendedor : null;
        }

        private static JObject Vendedor(JObject u) => new JObject
        {
            ["IdUsuario"] = u.I("IdUsuario"),
            ["IdPerfilUsuario"] = u.I("IdPerfilUsuario"),
            ["IdUsuarioProprietario"] = u.I("IdUsuarioProprietario"),
            ["Nome"] = u.S("Nome"),
            ["Email"] = u.S("Email"),
            ["Telefone"] = u.S("Telefone"),
            ["Ativo"] = u.B("Ativo"),
            ["NivelAcesso"] = u.I("NivelAcesso"),
            ["Desconto"] = u.D("Desconto"),
            ["HabilitaDesconto"] = u.B("HabilitaDesconto")
        };

        private static JObject TextosDaLoja(Req r)
        {
            var textos = r.Banco.Achar("TextosCompartilhamento", "IdVendedorUsuario", r.Loja);
            if (textos == null)
                r.Banco.Lista("TextosCompartilhamento").Add(textos = new JObject { ["IdVendedorUsuario"] = r.Loja });
            return textos;
        }

        private static string Capitalizar(string texto) => string.IsNullOrEmpty(texto) ? texto : char.ToUpperInvariant(texto[0]) + texto.Substring(1).ToLowerInvariant();

        /// <summary>Caixa de saída: o backend não envia e-mails, guarda-os na coleção Emails e os mostra no console.</summary>
        private static void Enviar(Banco banco, string para, string assunto, string texto)
        {
            banco.Lista("Emails").Add(new JObject { ["Para"] = para, ["Assunto"] = assunto, ["Texto"] = texto, ["Data"] = DateTime.Now });
            Console.WriteLine($"[e-mail para {para}] {assunto}: {texto}");
        }

        /// <summary>Guarda uma imagem em base64 e devolve a URL em que o backend a serve (null se não for base64).</summary>
        private static string GuardarImagem(Req r, string base64, string extensao)
        {
            try
            {
                var bytes = Convert.FromBase64String(base64);
                var nome = $"{r.Banco.Proximo("IdArquivo")}.{(string.IsNullOrEmpty(extensao) ? "jpg" : extensao.TrimStart('.').ToLowerInvariant())}";
                r.Banco.Arquivos[nome] = bytes;
                return $"{r.Base}/imagens/{nome}";
            }
            catch (FormatException)
            {
                return null;
            }
        }

        #endregion

        #region Serviços de fora: ViaCEP e IXDELIO

        /// <summary>GET /viacep.com.br/ws/{cep}/json/unicode, a partir de ceps.json.</summary>
        private static object ViaCep(Req r, string[] segmentos)
        {
            var cep = segmentos.Length > 2 ? segmentos[2].Digitos() : "";
            if (cep.Length != 8)
                return Falha(400, "CEP inválido.");
            // This stub finds only the CEPs in its loaded list; any other eight-digit CEP gets
            // {"erro": true}, whereas the real ViaCEP service answers from its own nationwide CEP
            // database.
            return r.Banco.Ceps.FirstOrDefault(c => c.S("cep").Digitos() == cep) ?? new JObject { ["erro"] = true };
        }

        /// <summary>
        /// Entrada simples no lugar do IXDELIO: a página oauth/auth pede o nome da conta (ou o recebe em ?conta=), cria a pessoa
        /// se for nova e devolve um code ao redirect_uri; oauth/token troca code ou refresh_token por um access_token dessa pessoa.
        /// </summary>
        private static object Ixdelio(Req r, string caminho)
        {
            var banco = r.Banco;
            switch (caminho)
            {
                case "oauth/auth":
                    var conta = r.Q("conta")?.Trim();
                    if (string.IsNullOrEmpty(conta))
                    {
                        var ocultos = string.Concat(r.Http.Request.Query.Select(q => $"<input type=\"hidden\" name=\"{System.Net.WebUtility.HtmlEncode(q.Key)}\" value=\"{System.Net.WebUtility.HtmlEncode(q.Value)}\"/>"));
                        return new Resposta { Tipo = "text/html; charset=utf-8", Html = $"<html><body><h1>IXDELIO (stand-in)</h1><form method=\"get\">{ocultos}<label>Conta: <input name=\"conta\"/></label><button>Entrar</button></form></body></html>" };
                    }
                    var pessoa = banco.Achar("PessoasIXDELIO", "name", conta);
                    if (pessoa == null)
                        banco.Lista("PessoasIXDELIO").Add(pessoa = new JObject { ["publicId"] = Guid.NewGuid().ToString("N"), ["name"] = conta });
                    var code = Guid.NewGuid().ToString("N");
                    banco.Lista("CodigosIXDELIO").Add(new JObject { ["code"] = code, ["publicId"] = pessoa.S("publicId") });
                    var destino = r.Q("redirect_uri") ?? "";
                    if (Uri.TryCreate(destino, UriKind.Absolute, out var uri) && uri.Host.EndsWith(".commerce-api.example"))
                        destino = $"{r.Base}/{uri.Host}{uri.PathAndQuery}";
                    var separador = destino.Contains('?') ? "&" : "?";
                    return new Resposta { Status = 302, Redirecionar = $"{destino}{separador}code={code}&state={Uri.EscapeDataString(r.Q("state") ?? "")}" };

                case "oauth/token":
                    var publicId = r.Q("grant_type") == "refresh_token"
                        ? banco.Achar("TokensIXDELIO", "refresh_token", r.Q("refresh_token") ?? "")?.S("publicId")
                        : banco.Achar("CodigosIXDELIO", "code", r.Q("code") ?? "")?.S("publicId");
                    if (publicId == null)
                        return new Resposta { Status = 400, Corpo = new JObject { ["error"] = "invalid_grant" } };
                    banco.Lista("CodigosIXDELIO").RemoveAll(c => c.S("code") == r.Q("code"));
                    var novo = new JObject { ["access_token"] = Guid.NewGuid().ToString("N"), ["token_type"] = "Bearer", ["expires_in"] = 3600L * 1000 * banco.Config.I("HorasToken"), ["refresh_token"] = Guid.NewGuid().ToString("N"), ["publicId"] = publicId };
                    banco.Lista("TokensIXDELIO").Add(novo);
                    return novo.Copia("publicId");
            }

            var cabecalho = r.Http.Request.Headers["Authorization"].ToString().Split(' ').Last();
            var dono = banco.Achar("TokensIXDELIO", "access_token", cabecalho);
            var pessoaToken = dono == null ? null : banco.Achar("PessoasIXDELIO", "publicId", dono.S("publicId"));
            if (pessoaToken == null)
                return new Resposta { Status = 401, Corpo = new JObject { ["error"] = "invalid_token" } };

            if (caminho == "cubus/rs/persons")
                return new JObject { ["item"] = new JObject { ["publicId"] = pessoaToken.S("publicId"), ["name"] = pessoaToken.S("name"), ["uri"] = $"/cubus/rs/persons/{pessoaToken.S("publicId")}" }, ["uri"] = "/cubus/rs/persons" };
            if (caminho.StartsWith("autho/authorizations/services/"))
                return new JObject { ["id"] = banco.Proximo("IdAutorizacaoIXDELIO"), ["status"] = 1, ["idtOperation"] = 0, ["inheritable"] = false };
            return Falha(404, "Recurso não encontrado.");
        }

        #endregion
    }
}
