// Stand-in for the app's backend REST API: host produto (products, grades, photos, categories, catalogues).
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static partial class Program
    {
        private static void RotasProduto()
        {
            R("GET", "produto", r =>
            {
                var (linhas, configuracao) = Pagina(FiltrarLinhas(r, ProdutosDaLoja(r)), r.QI("Page"), r.QI("PageSize"));
                return Env(new JObject { ["Produtos"] = new JArray(linhas), ["Settings"] = configuracao, ["Filter"] = null });
            });
            R("GET", "produto/getprodutov4/{id}", r => ProdutoCompleto(r, null));
            R("GET", "produto/getprodutov4/{id}/{grade}", r => ProdutoCompleto(r, r.QI("grade")));
            R("GET", "produto/quantidadeprodutos", r => Env(ProdutosDaLoja(r).Count()));
            R("POST", "produto/cadastrar/comretorno", r =>
            {
                var produto = r.CorpoObjeto.Copia("Imagens", "Grades");
                if (string.IsNullOrWhiteSpace(produto.S("Nome")))
                    return Falha(400, "Informe o nome do produto.");
                produto["IdVendedorUsuario"] = r.Loja;
                produto["DataCadastro"] = DateTime.Now;
                produto["OrigemCadastro"] = produto.I("OrigemCadastro") == 0 ? 1 : produto.I("OrigemCadastro");
                produto["Categoria"] = ResolverCategoria(r, r.Corpo.V("Categoria"));
                produto["Imagens"] = new JArray();
                produto["Grades"] = new JArray();
                r.Banco.Inserir("Produtos", "IdProduto", produto);
                var grades = (r.Corpo.V("Grades") as JArray)?.OfType<JObject>().ToList() ?? new List<JObject>();
                if (grades.Count == 0)
                    grades.Add(new JObject { ["Ativo"] = true, ["Preco"] = produto.D("Preco"), ["Estoque"] = produto.I("Estoque") });
                foreach (var grade in grades)
                    NovaGrade(r, produto, grade);
                return Env(Linhas(r, produto).First());
            });
            R("PUT", "produto/{id}", r =>
            {
                var produto = ProdutoDaLoja(r, r.QI("id"));
                if (produto == null)
                    return Sr(1004, "Produto não encontrado.");
                produto.Mesclar(r.CorpoObjeto, false, "IdProduto", "IdVendedorUsuario", "Grades", "Imagens", "Categoria", "DataCadastro");
                produto["Categoria"] = ResolverCategoria(r, r.Corpo.V("Categoria"));
                foreach (var grade in (r.Corpo.V("Grades") as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>())
                {
                    var existente = Grades(produto).FirstOrDefault(g => g.I("IdGrade") == grade.I("IdGrade") && grade.I("IdGrade") != 0);
                    if (existente != null)
                        existente.Mesclar(grade, false, "IdGrade", "IdProduto");
                    else
                        NovaGrade(r, produto, grade);
                }
                return Sr();
            });
            R("DELETE", "produto/{id}/grade/{grade}", r =>
            {
                var produto = ProdutoDaLoja(r, r.QI("id"));
                if (produto == null)
                    return Falha(404, "Produto não encontrado.");
                var grades = (JArray)produto["Grades"];
                if (r.QI("grade") != 0 && grades.Count > 1)
                    grades.Where(g => g.I("IdGrade") == r.QI("grade")).ToList().ForEach(g => g.Remove());
                else
                    r.Banco.Lista("Produtos").Remove(produto);
                foreach (var catalogo in r.Banco.Onde("Catalogos", "IdVendedorUsuario", r.Loja))
                    ((JArray)catalogo["Itens"]).Where(i => i.I("IdProduto") == r.QI("id") && (r.QI("grade") == 0 || i.I("IdGrade") == r.QI("grade"))).ToList().ForEach(i => i.Remove());
                return true;
            });

            // Fotos
            R("POST", "multifoto/insere/multifotov3", r =>
            {
                var produto = ProdutoDaLoja(r, r.Corpo.I("IdProduto"));
                var url = produto == null ? null : GuardarImagem(r, r.Corpo.S("ImagemBase64") ?? "", r.Corpo.S("ImagemExt"));
                if (url == null)
                    return Falha(produto == null ? 404 : 400, produto == null ? "Produto não encontrado." : "Imagem inválida.");
                var imagens = (JArray)produto["Imagens"];
                var imagem = new JObject
                {
                    ["IdProdutoImagem"] = r.Banco.Proximo("IdProdutoImagem"),
                    ["IdProduto"] = produto.I("IdProduto"),
                    ["IdGrade"] = r.Corpo.V("IdGrade")?.DeepClone(),
                    ["Principal"] = imagens.Count == 0 || r.Corpo.B("Principal"),
                    ["Ordem"] = r.Corpo.I("Ordem"),
                    ["ImagemUrl"] = url
                };
                imagens.Add(imagem);
                return Env(imagem);
            });
            R("DELETE", "multifoto", r => RemoverImagens(r, i => (r.Corpo as JArray)?.Any(x => x.I("IdProdutoImagem") == i.I("IdProdutoImagem")) == true));
            R("DELETE", "multifoto/principal", r => RemoverImagens(r, i => r.Corpo?.Type == JTokenType.String && i.S("ImagemUrl") == (string)r.Corpo));

            // Filtros e categorias
            R("GET", "produto/filtro/listar", r =>
            {
                var linhas = ProdutosDaLoja(r).SelectMany(p => Linhas(r, p)).ToList();
                var variacoes = linhas.SelectMany(l => l["Variacoes"]).GroupBy(v => v.I("IdVariacao")).Select(g => g.First()).ToList();
                return Env(new JObject
                {
                    ["Referencias"] = new JArray(variacoes.Select(v => v.V("Referencias")).OfType<JObject>().GroupBy(x => x.I("IdReferencia")).Select(g => g.First())),
                    ["Variacoes"] = new JArray(variacoes),
                    ["Categorias"] = new JArray(Categorias(r, r.QB("getOnlyUsedInProducts") == true)),
                    ["FaixaMinMax"] = new JObject
                    {
                        ["PrecoMinimo"] = linhas.Count == 0 ? 0 : linhas.Min(l => l.D("Preco")),
                        ["PrecoMaximo"] = linhas.Count == 0 ? 0 : linhas.Max(l => l.D("Preco")),
                        ["EstoqueMinimo"] = linhas.Count == 0 ? 0 : linhas.Min(l => l.I("Estoque")),
                        ["EstoqueMaximo"] = linhas.Count == 0 ? 0 : linhas.Max(l => l.I("Estoque"))
                    },
                    ["UtilizaCodigoSKU"] = linhas.Any(l => !string.IsNullOrEmpty(l.S("CodigoSKU")))
                });
            });
            R("GET", "produto/categorias", r => new JArray(Categorias(r, r.QB("getOnlyUsedInProducts") == true)));
            R("PUT", "produto/alterarcategoria", r =>
            {
                if (string.IsNullOrWhiteSpace(r.Corpo.S("Nome")))
                    return Falha(400, "Informe o nome da categoria.");
                var categoria = r.Banco.Onde("Categorias", "IdVendedorUsuario", r.Loja).FirstOrDefault(c => c.I("IdCategoria") == r.Corpo.I("IdCategoria"));
                if (categoria == null)
                    return ResolverCategoria(r, new JObject { ["Nome"] = r.Corpo.S("Nome") }) != null;
                categoria["Nome"] = r.Corpo.S("Nome").Trim();
                return true;
            });
            R("DELETE", "produto/deletarcategoria/{id}", r =>
            {
                var categoria = r.Banco.Onde("Categorias", "IdVendedorUsuario", r.Loja).FirstOrDefault(c => c.I("IdCategoria") == r.QI("id"));
                if (categoria == null)
                    return Falha(404, "Categoria não encontrada.");
                if (ProdutosDaLoja(r).Any(p => p.V("Categoria").I("IdCategoria") == r.QI("id")))
                    return Falha(400, "A categoria está vinculada a um produto.");
                r.Banco.Lista("Categorias").Remove(categoria);
                return true;
            });

            // Catálogos
            R("GET", "catalogo/listar", r => Env(new JArray(CatalogosDaLoja(r).Select(c => ResumoCatalogo(r, c)))));
            R("POST", "catalogo/cadastrar", r => SalvarCatalogo(r, null));
            R("PUT", "catalogo/editar", r => SalvarCatalogo(r, CatalogoDaLoja(r, r.Corpo.I("IdCatalogo"))));
            R("DELETE", "catalogo/deletar/{id}", r => r.Banco.Lista("Catalogos").Remove(CatalogoDaLoja(r, r.QI("id"))) ? Sr() : Sr(1004, "Catálogo não encontrado."));
            R("GET", "catalogo/categoria/listar", r =>
            {
                var catalogo = CatalogoDaLoja(r, r.QI("IdCatalogo"));
                var ids = catalogo?["Categorias"].Select(t => (int)t).ToList() ?? new List<int>();
                return Env(new JObject
                {
                    ["IdCatalogo"] = r.QI("IdCatalogo"),
                    ["Categorias"] = new JArray(Categorias(r, false).Where(c => ids.Contains(c.I("IdCategoria"))).Select(c => new JObject { ["IdCategoria"] = c["IdCategoria"], ["Nome"] = c["Nome"], ["QtdProdutos"] = c["QtdProdutos"] }))
                });
            });
            R("POST", "catalogo/categoria/inserir", r =>
            {
                var catalogo = CatalogoDaLoja(r, r.Corpo.I("IdCatalogo"));
                if (catalogo == null)
                    return Env(0, 1004, "Catálogo não encontrado.");
                var categorias = (JArray)catalogo["Categorias"];
                var novas = (r.Corpo.V("Categorias") as JArray ?? new JArray()).Select(c => c.I("IdCategoria")).Where(id => id != 0 && !categorias.Any(t => (int)t == id)).ToList();
                novas.ForEach(id => categorias.Add(id));
                return Env(novas.Count);
            });
            R("DELETE", "catalogo/categoria/deletar", r =>
            {
                var catalogo = CatalogoDaLoja(r, r.Corpo.I("IdCatalogo"));
                if (catalogo == null)
                    return Sr(1004, "Catálogo não encontrado.");
                var remover = (r.Corpo.V("Categoria") as JArray ?? new JArray()).Select(t => (int)t).ToList();
                catalogo["Categorias"] = new JArray(catalogo["Categorias"].Select(t => (int)t).Where(id => !remover.Contains(id)));
                return Sr();
            });
            R("GET", "catalogo/item/listar", r =>
            {
                var catalogo = CatalogoDaLoja(r, r.QI("IdCatalogo"));
                if (catalogo == null)
                    return Env(null, 1004, "Catálogo não encontrado.");
                var linhas = ProdutosDoCatalogo(r, catalogo).Where(l => l.S("Nome").Contem(r.Q("Nome"))).ToList();
                return Env(new JObject { ["CatalogoItem"] = catalogo["Itens"].DeepClone(), ["Produtos"] = new JArray(r.Q("PageSize") == null ? linhas : Pagina(linhas, r.QI("Page"), r.QI("PageSize")).Itens) });
            });
            R("POST", "catalogo/itens/cadastrar", r =>
            {
                var itens = (r.Corpo as JArray)?.OfType<JObject>().ToList() ?? new List<JObject>();
                foreach (var item in itens)
                    if (!AdicionarItem(r, item))
                        return Env(false, 1002, $"Não foi possível incluir o produto {item.I("IdProduto")} no catálogo.");
                return Env(true);
            });
            R("POST", "catalogo/item/cadastrar", r => AdicionarItem(r, r.CorpoObjeto) ? Env(r.CorpoObjeto.I("IdCatalogoItem")) : Env(0, 1002, "Não foi possível incluir o produto no catálogo."));
            R("DELETE", "catalogo/itens/deletar", r =>
            {
                var catalogo = CatalogoDaLoja(r, r.Corpo.I("idCatalogo"));
                if (catalogo == null)
                    return Sr(1004, "Catálogo não encontrado.");
                var produtos = (r.Corpo.V("idProduto") as JArray ?? new JArray()).Select(t => (int)t).ToList();
                var grades = (r.Corpo.V("idGrade") as JArray ?? new JArray()).Select(t => (int)t).ToList();
                for (var i = 0; i < produtos.Count; i++)
                    catalogo["Itens"].Where(x => x.I("IdProduto") == produtos[i] && (i >= grades.Count || x.I("IdGrade") == grades[i])).ToList().ForEach(x => x.Remove());
                return Sr();
            });
            R("DELETE", "catalogo/item/deletar/{id}", r =>
            {
                var itens = CatalogoDaLoja(r, r.QI("id"))?["Itens"].Where(x => x.I("IdProduto") == r.QI("IdProduto") && x.I("IdGrade") == r.QI("IdGrade")).ToList();
                if (itens == null || itens.Count == 0)
                    return Sr(1004, "Produto não encontrado no catálogo.");
                itens.ForEach(x => x.Remove());
                return Sr();
            });
        }

        #region Produtos

        private static IEnumerable<JObject> ProdutosDaLoja(Req r) => r.Banco.Onde("Produtos", "IdVendedorUsuario", r.Loja);

        private static JObject ProdutoDaLoja(Req r, int id) => ProdutosDaLoja(r).FirstOrDefault(p => p.I("IdProduto") == id);

        private static IEnumerable<JObject> Grades(JObject produto) => (produto.V("Grades") as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>();

        private static void NovaGrade(Req r, JObject produto, JObject grade)
        {
            var nova = grade.Copia();
            nova["IdGrade"] = r.Banco.Proximo("IdGrade");
            nova["IdProduto"] = produto.I("IdProduto");
            if (nova.V("Ativo")?.Type != JTokenType.Boolean)
                nova["Ativo"] = true;
            ((JArray)produto["Grades"]).Add(nova);
        }

        private static object ProdutoCompleto(Req r, int? idGrade)
        {
            var produto = ProdutoDaLoja(r, r.QI("id"));
            if (produto == null || (idGrade.HasValue && !Grades(produto).Any(g => g.I("IdGrade") == idGrade)))
                return Env(null, 1004, "Produto não encontrado.");
            var copia = produto.Copia();
            if (idGrade.HasValue)
                copia["Grades"] = new JArray(Grades(produto).Where(g => g.I("IdGrade") == idGrade).Select(g => g.DeepClone()));
            copia["Categoria"] = Categorias(r, false).FirstOrDefault(c => c.I("IdCategoria") == produto.V("Categoria").I("IdCategoria"));
            copia["Proprietario"] = true;
            return Env(copia);
        }

        /// <summary>Uma linha ProdutoGradeLista por grade do produto.</summary>
        private static IEnumerable<JObject> Linhas(Req r, JObject produto)
        {
            var idCategoria = produto.V("Categoria").I("IdCategoria");
            var categoria = r.Banco.Achar("Categorias", "IdCategoria", idCategoria);
            var imagem = (produto.V("Imagens") as JArray)?.OfType<JObject>().OrderByDescending(i => i.B("Principal")).ThenBy(i => i.I("Ordem")).FirstOrDefault()?.S("ImagemUrl");
            var urlWeb = r.Banco.Achar("ConfiguracoesParceiro", "IdParceiro", r.Usuario.I("IdParceiro")).S("UrlBaseWeb");

            foreach (var grade in Grades(produto))
            {
                yield return new JObject
                {
                    ["IdProduto"] = produto.I("IdProduto"),
                    ["IdGrade"] = grade.I("IdGrade"),
                    ["IdVendedorUsuario"] = produto.I("IdVendedorUsuario"),
                    ["IdPerfilUsuario"] = r.Usuario.I("IdPerfilUsuario"),
                    ["Nome"] = produto.S("Nome"),
                    ["Descricao"] = produto.S("Descricao"),
                    ["Imagem"] = imagem,
                    ["UrlProduto"] = $"{urlWeb}/produto/{produto.I("IdProduto")}/{grade.I("IdGrade")}",
                    ["Ativo"] = produto.V("Ativo")?.Type != JTokenType.Boolean || produto.B("Ativo"),
                    ["GradeAtivo"] = grade.V("Ativo")?.Type != JTokenType.Boolean || grade.B("Ativo"),
                    ["CodigoSKU"] = produto.S("CodigoSKU"),
                    ["CodigoFabricante"] = produto.S("CodigoFabricante"),
                    ["Estoque"] = grade.I("Estoque"),
                    ["Preco"] = grade.D("Preco"),
                    ["PrecoGrade"] = grade.D("Preco"),
                    ["PrecoPromocional"] = grade.D("PrecoPromocional"),
                    ["LabelPromocional"] = grade.S("LabelPromocional"),
                    ["Variacoes"] = grade.V("Variacoes")?.DeepClone() ?? new JArray(),
                    ["IdCategoria"] = categoria == null ? null : (int?)idCategoria,
                    ["NomeCategoria"] = categoria?.S("Nome"),
                    ["Proprietario"] = true,
                    ["_OrigemCadastro"] = produto.I("OrigemCadastro") == 0 ? 1 : produto.I("OrigemCadastro")
                };
            }
        }

        /// <summary>Aplica os filtros de busca da query (nome ou SKU, descrição, categoria, variações, ativos/inativos, faixas).</summary>
        private static List<JObject> FiltrarLinhas(Req r, IEnumerable<JObject> produtos)
        {
            var termo = r.Q("NomeOuCodigoSKU");
            var ativo = r.QB("Ativo");
            var inativo = r.QB("Inativo");
            var variacoes = r.Http.Request.Query["ListIdVariacao"].Select(v => int.TryParse(v, out var n) ? n : 0).ToList();
            var precoMin = r.QD("FiltroMinMax.PrecoMinimo");
            var precoMax = r.QD("FiltroMinMax.PrecoMaximo");
            var estoqueMin = r.QD("FiltroMinMax.EstoqueMinimo");
            var estoqueMax = r.QD("FiltroMinMax.EstoqueMaximo");

            return produtos.SelectMany(p => Linhas(r, p)).Where(l =>
                    (string.IsNullOrEmpty(termo) || l.S("Nome").Contem(termo) || string.Equals(l.S("CodigoSKU"), termo, StringComparison.OrdinalIgnoreCase))
                    && l.S("Descricao").Contem(r.Q("Descricao")) && l.S("Nome").Contem(r.Q("Nome"))
                    && (r.QI("IdCategoria") == 0 || l.I("IdCategoria") == r.QI("IdCategoria"))
                    && (ativo == null && inativo == null || (l.B("Ativo") && l.B("GradeAtivo") ? ativo == true : inativo == true))
                    && (variacoes.Count == 0 || l["Variacoes"].Any(v => variacoes.Contains(v.I("IdVariacao"))))
                    && (precoMin == null || l.D("Preco") >= precoMin) && (precoMax == null || precoMax <= 0 || l.D("Preco") <= precoMax)
                    && (estoqueMin == null || l.I("Estoque") >= estoqueMin) && (estoqueMax == null || l.I("Estoque") <= estoqueMax)
                    && (string.IsNullOrEmpty(r.Q("CodigoSKU")) || string.Equals(l.S("CodigoSKU"), r.Q("CodigoSKU"), StringComparison.OrdinalIgnoreCase)))
                .OrderBy(l => l.S("Nome")).ThenBy(l => l.I("IdGrade")).ToList();
        }

        /// <summary>A página pedida da lista (a partir de 1; 30 itens se o tamanho não vier) e o Settings (ConfiguracaoPagina) que a descreve.</summary>
        private static (List<JObject> Itens, JObject Settings) Pagina(List<JObject> lista, int pagina, int tamanho)
        {
            pagina = Math.Max(1, pagina);
            tamanho = tamanho > 0 ? tamanho : 30;
            var itens = lista.Skip((pagina - 1) * tamanho).Take(tamanho).ToList();
            return (itens, new JObject
            {
                ["PageNumber"] = pagina,
                ["PageSize"] = tamanho,
                ["IsFirstPage"] = pagina == 1,
                ["IsLastPage"] = pagina * tamanho >= lista.Count,
                ["HasNextPage"] = pagina * tamanho < lista.Count,
                ["HasPreviousPage"] = pagina > 1,
                ["TotalCount"] = lista.Count,
                ["TotalRows"] = itens.Count
            });
        }

        private static object RemoverImagens(Req r, Func<JObject, bool> remover)
        {
            var removidas = 0;
            foreach (var imagens in ProdutosDaLoja(r).Select(p => (JArray)p["Imagens"]))
            {
                var alvo = imagens.OfType<JObject>().Where(remover).ToList();
                alvo.ForEach(i => i.Remove());
                removidas += alvo.Count;
                if (alvo.Count > 0 && imagens.Count > 0 && !imagens.Any(i => i.B("Principal")))
                    imagens[0]["Principal"] = true;
            }
            return removidas > 0 ? (object)true : Falha(404, "Imagem não encontrada.");
        }

        #endregion

        #region Categorias

        private static IEnumerable<JObject> Categorias(Req r, bool apenasUsadas)
        {
            var produtos = ProdutosDaLoja(r).ToList();
            return r.Banco.Onde("Categorias", "IdVendedorUsuario", r.Loja).Select(c =>
            {
                var copia = c.Copia();
                copia["QtdProdutos"] = produtos.Count(p => p.V("Categoria").I("IdCategoria") == c.I("IdCategoria"));
                return copia;
            }).Where(c => !apenasUsadas || c.I("QtdProdutos") > 0).OrderBy(c => c.S("Nome"));
        }

        /// <summary>Categoria existente da loja (por id) ou nova (id 0 com nome, criada aqui como o app espera ao salvar o produto).</summary>
        private static JObject ResolverCategoria(Req r, JToken categoria)
        {
            var nome = categoria.S("Nome")?.Trim();
            var existente = r.Banco.Onde("Categorias", "IdVendedorUsuario", r.Loja)
                .FirstOrDefault(c => categoria.I("IdCategoria") != 0 ? c.I("IdCategoria") == categoria.I("IdCategoria") : string.Equals(c.S("Nome"), nome, StringComparison.OrdinalIgnoreCase));
            if (existente == null && categoria.I("IdCategoria") == 0 && !string.IsNullOrEmpty(nome))
                existente = r.Banco.Inserir("Categorias", "IdCategoria", new JObject { ["IdCategoriaPai"] = null, ["Nome"] = nome, ["IdVendedorUsuario"] = r.Loja });
            return existente == null ? null : new JObject { ["IdCategoria"] = existente.I("IdCategoria"), ["Nome"] = existente.S("Nome") };
        }

        #endregion

        #region Catálogos

        private static IEnumerable<JObject> CatalogosDaLoja(Req r) => r.Banco.Onde("Catalogos", "IdVendedorUsuario", r.Loja);

        private static JObject CatalogoDaLoja(Req r, int id) => CatalogosDaLoja(r).FirstOrDefault(c => c.I("IdCatalogo") == id);

        private static JObject ResumoCatalogo(Req r, JObject catalogo)
        {
            var resumo = catalogo.Copia("Itens", "Categorias", "IdVendedorUsuario");
            resumo["ContadorProduto"] = ProdutosDoCatalogo(r, catalogo).Count;
            resumo["ContadorCategoria"] = catalogo["Categorias"].Count();
            return resumo;
        }

        /// <summary>Produtos do catálogo: todos (SelecionarTodos), os das categorias escolhidas e os itens escolhidos.</summary>
        private static List<JObject> ProdutosDoCatalogo(Req r, JObject catalogo)
        {
            var categorias = catalogo["Categorias"].Select(t => (int)t).ToList();
            var itens = catalogo["Itens"];
            return ProdutosDaLoja(r).SelectMany(p => Linhas(r, p))
                .Where(l => catalogo.B("SelecionarTodos") || categorias.Contains(l.I("IdCategoria")) || itens.Any(i => i.I("IdProduto") == l.I("IdProduto") && i.I("IdGrade") == l.I("IdGrade")))
                .OrderBy(l => l.S("Nome")).ToList();
        }

        private static object SalvarCatalogo(Req r, JObject catalogo)
        {
            var dados = r.CorpoObjeto;
            if (string.IsNullOrWhiteSpace(dados.S("Nome")))
                return Env(0, 1002, "Informe o nome do catálogo.");
            if (dados.Data("DataInicial") > dados.Data("DataVencimento"))
                return Env(0, 1002, "A data de vencimento deve ser posterior à data inicial.");
            if (catalogo == null)
            {
                if (dados.I("IdCatalogo") != 0)
                    return Env(0, 1004, "Catálogo não encontrado.");
                catalogo = r.Banco.Inserir("Catalogos", "IdCatalogo", new JObject { ["IdVendedorUsuario"] = r.Loja, ["Categorias"] = new JArray(), ["Itens"] = new JArray() });
            }
            catalogo.Mesclar(dados, false, "IdCatalogo", "ContadorProduto", "ContadorCategoria", "IdVendedorUsuario", "Itens", "Categorias");
            return Env(catalogo.I("IdCatalogo"));
        }

        private static bool AdicionarItem(Req r, JObject item)
        {
            var catalogo = CatalogoDaLoja(r, item.I("IdCatalogo"));
            var produto = ProdutoDaLoja(r, item.I("IdProduto"));
            var grade = produto == null ? null : Grades(produto).FirstOrDefault(g => item.I("IdGrade") == 0 || g.I("IdGrade") == item.I("IdGrade"));
            if (catalogo == null || grade == null)
                return false;
            var existente = catalogo["Itens"].FirstOrDefault(i => i.I("IdProduto") == produto.I("IdProduto") && i.I("IdGrade") == grade.I("IdGrade"));
            item["IdCatalogoItem"] = existente?.I("IdCatalogoItem") ?? r.Banco.Proximo("IdCatalogoItem");
            if (existente == null)
                ((JArray)catalogo["Itens"]).Add(new JObject
                {
                    ["IdCatalogoItem"] = item.I("IdCatalogoItem"),
                    ["IdCatalogo"] = catalogo.I("IdCatalogo"),
                    ["IdProduto"] = produto.I("IdProduto"),
                    ["IdGrade"] = grade.I("IdGrade"),
                    ["Estoque"] = grade.I("Estoque"),
                    ["Ativo"] = true,
                    ["GradeAtivo"] = grade.V("Ativo")?.Type != JTokenType.Boolean || grade.B("Ativo"),
                    ["IdVendedorUsuario"] = r.Loja
                });
            return true;
        }

        #endregion
    }
}
