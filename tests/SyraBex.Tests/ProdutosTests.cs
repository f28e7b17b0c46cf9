/*
 * Drives the running app through its text screen to exercise products and catalogues, then checks
 * both what the screen shows and what the backend's Banco store holds. Each test first returns to
 * the main menu through AppHarness.Menu, directly or through the helpers at the end, and taps
 * elements found by their text. Where a test needs known data, it inserts rows straight into Banco
 * so the app loads them from the backend. All tests share one harness, data folder and store, so
 * earlier rows stay and names get a random suffix from Unico. The tests then read back the
 * JObjects they hold, expecting the backend to update those same objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using Backend;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// Products (list, filter, register with photo and category, edit, photos, delete, categories,
    /// sharing) and catalogues (share, create/edit/delete, categories, products), from the main menu.
    /// </summary>
    [Collection(AppCollection.Nome)]
    public class ProdutosTests
    {
        /// <summary>
        /// One AppHarness serves every class in the "App" collection, so the screen may be anywhere
        /// when a test starts; that is why each test navigates from Menu.
        /// </summary>
        private readonly AppHarness _app;

        public ProdutosTests(AppHarness app)
        {
            _app = app;
        }

        /// <summary>
        /// Resolved from the backend's service container on each use, so the test reads and writes
        /// the same store that the app's requests reach.
        /// </summary>
        private Banco Banco => _app.Servidor.Services.GetRequiredService<Banco>();

        /// <summary>
        /// Six hex characters of a fresh Guid, as in "Creme 3f9a1c"; this keeps lookups such as
        /// Onde(...).Single() on this test's row even though the store keeps rows from other tests.
        /// </summary>
        private static string Unico(string prefixo) => prefixo + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        #region Produtos

        [Fact]
        public void ListaEBusca_PorNomeOuSku()
        {
            _app.Menu();
            var tela = _app.Tocar("Gestão de Produtos");
            Assert.Contains("(ViewProdutoLista)", tela);
            Assert.Contains("Shampoo Hidratante 300ml", tela);

            // The icon tap brings up the search entry typed into next; "ES-VP" is not part of the
            // expected product's name, so that hit can only come from the SKU side of the search.
            _app.Tocar("icon U+F002");
            tela = _app.Executar($"type {_app.Numero("search \"Nome ou CódigoSKU")} ES-VP");

            Assert.Contains("Esmalte Vermelho Paixão", tela);
            Assert.DoesNotContain("Shampoo", tela);
        }

        [Fact]
        public void Filtro_PorCategoria()
        {
            AbrirFiltro();

            var tela = _app.Tocar("| Todos");
            Assert.Contains("?? Categorias", tela);
            _app.Executar("Unhas");
            tela = _app.Tocar("APLICAR FILTRO");

            Assert.Contains("(ViewProdutoLista)", tela);
            Assert.Contains("Esmalte Vermelho Paixão", tela);
            Assert.DoesNotContain("Shampoo", tela);
        }

        [Fact]
        public void Filtro_PrecoMaximoMenorQueMinimo()
        {
            AbrirFiltro();
            _app.Tocar("Faixa de Preço");
            // Only the minimum is typed and the maximum stays as it was, which makes the maximum
            // lower than the minimum; saving must be refused and the filter page stay open.
            _app.Executar($"type {_app.Numero("entry \"Mínimo\"")} 99900");

            var tela = _app.Tocar("APLICAR FILTRO");

            Assert.Contains("O preço máximo não pode ser menor que o mínimo!", tela);
            Assert.Contains("(ViewProdutoBusca)", tela);
        }

        [Fact]
        public void NovoProduto_ComFotoRecortadaENovaCategoria()
        {
            var nome = Unico("Creme");
            var categoria = Unico("Cat");
            // The picture lives in the harness data folder, which Dispose deletes with everything
            // in it.
            var foto = Path.Combine(_app.Pasta, "foto.png");
            using (var bitmap = new SKBitmap(40, 30))
            using (var arquivo = File.Create(foto))
            {
                bitmap.Erase(SKColors.Red);
                SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Png, 100).SaveTo(arquivo);
            }

            _app.Menu();
            _app.Tocar("Gestão de Produtos");
            _app.Tocar("button: \uF067");
            _app.Tocar("ADICIONAR FOTO");
            Assert.Contains("[gallery]", _app.Tocar("Galeria"));
            // Typing the file path answers the gallery picker, which leads to the crop page.
            Assert.Contains("Recorte a Imagem", _app.Executar(foto));
            _app.Tocar("Recortar");
            _app.Executar($"type {_app.Numero("entry \"Nome do produto *\"")} {nome}");
            _app.Executar($"type {_app.Numero("entry \"\"")} 1990");
            // The entry showing 0 is the stock; 4 typed here becomes Estoque 4 on the first grade.
            _app.Executar($"type {_app.Numero("entry \"\": 0")} 4");
            _app.Tocar("ESCOLHER");
            // Inside the category list the add button opens a new-category form; saving it returns
            // to the product form with that category chosen.
            _app.Tocar("button: \uF067");
            _app.Executar($"type {_app.Numero("Nome da Categoria")} {categoria}");
            Assert.Contains("Categoria: " + categoria, _app.Tocar("SALVAR"));
            // The "button:" prefix narrows the match to the save button's own line.
            var tela = _app.Tocar("button: SALVAR");

            Assert.Contains("(ViewProdutoLista)", tela);
            var produto = Banco.Onde("Produtos", "Nome", nome).Single();
            Assert.Equal(categoria, produto["Categoria"].S("Nome"));
            Assert.Equal(19.90m, produto["Grades"][0].D("Preco"));
            Assert.Equal(4, produto["Grades"][0].I("Estoque"));
            // Banco.Arquivos is keyed by the file name at the end of the stored image URL, so this
            // decodes the bytes the app uploaded.
            var imagem = SKBitmap.Decode(Banco.Arquivos[Path.GetFileName(produto["Imagens"].Single().S("ImagemUrl"))]);
            Assert.Equal((30, 30), (imagem.Width, imagem.Height));
        }

        [Fact]
        public void Produto_RegrasDeValidacao()
        {
            _app.Menu();
            _app.Tocar("Gestão de Produtos");
            _app.Tocar("button: \uF067");

            // The checks run in a fixed order: zero price first, then missing name, then missing
            // image; each alert is dismissed with "ok" before the next field is filled.
            Assert.Contains("Não é possível salvar o produto com preço igual a Zero!", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            _app.Executar($"type {_app.Numero("entry \"\"")} 500");
            Assert.Contains("Não é possível salvar o produto sem um Nome!", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            _app.Executar($"type {_app.Numero("entry \"Nome do produto *\"")} {Unico("Sem foto")}");
            Assert.Contains("Não é possível salvar o produto sem ao menos uma imagem!", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");

            // The second half needs a saved product with exactly one picture, inserted directly so
            // no upload is needed.
            var produto = NovoProduto(Unico("Uma foto"), 1);
            AbrirProduto(produto.S("Nome"));
            // Each picture is an element whose line shows its URL, which is why NovoProduto gives
            // every image a unique one.
            _app.Tocar(produto["Imagens"][0].S("ImagemUrl"));
            Assert.Contains("Não é possivel excluir, o produto precisa ter no mínimo uma imagem!", _app.Tocar("EXCLUIR FOTO"));
            _app.Executar("ok");
            // The refused delete leaves the stored list with its one image.
            Assert.Single(produto["Imagens"]);
        }

        [Fact]
        public void EditarProduto_SalvaNomeEPreco()
        {
            var produto = NovoProduto(Unico("Editar"), 1);
            var novoNome = Unico("Editado");

            AbrirProduto(produto.S("Nome"));
            _app.Executar($"type {_app.Numero("entry \"Nome do produto *\"")} {novoNome}");
            // The price entry is found by its shown value, NovoProduto's R$ 10,00; typing 2590
            // gives 25.90 by the same cents rule.
            _app.Executar($"type {_app.Numero("R$ 10,00")} 2590");
            var tela = _app.Tocar("button: SALVAR");

            Assert.Contains("(ViewProdutoLista)", tela);
            Assert.Contains(novoNome, tela);
            // Checked on the object NovoProduto returned, so the save must have updated that
            // stored object itself.
            Assert.Equal(novoNome, produto.S("Nome"));
            Assert.Equal(25.90m, produto["Grades"][0].D("Preco"));
        }

        [Fact]
        public void RemoverFoto_DoProdutoSalvo()
        {
            var produto = NovoProduto(Unico("Fotos"), 2);
            var primeira = produto["Imagens"][0].S("ImagemUrl");
            var segunda = produto["Imagens"][1].S("ImagemUrl");

            AbrirProduto(produto.S("Nome"));
            _app.Tocar(primeira);
            Assert.Contains("Confirma a exclusão da imagem ?", _app.Tocar("EXCLUIR FOTO"));
            _app.Executar("ok");

            // Checked before the image page is closed: confirming removes the picture from the
            // stored product at once.
            Assert.Equal(segunda, produto["Imagens"].Single().S("ImagemUrl"));
            var tela = _app.Tocar("FECHAR");
            Assert.Contains(segunda, tela);
            Assert.DoesNotContain(primeira, tela);
        }

        [Fact]
        public void ExcluirProduto()
        {
            var produto = NovoProduto(Unico("Excluir"), 1);

            AbrirProduto(produto.S("Nome"));
            Assert.Contains($"Excluir o produto {produto.S("Nome")} ?", _app.Tocar("icon U+F1F8"));
            var tela = _app.Executar("ok");

            Assert.Contains("(ViewProdutoLista)", tela);
            Assert.Contains("Produto excluído.", tela);
            // Looking the product up by id finds nothing once the confirmed delete has reached the
            // backend.
            Assert.Empty(Banco.Onde("Produtos", "IdProduto", produto.I("IdProduto")));
        }

        [Fact]
        public void Categorias_EditarEExcluir()
        {
            var nome = Unico("Categoria");
            // Inserir returns the stored JObject with IdCategoria filled in; IdVendedorUsuario 1
            // ties it to the seeded seller, the same one NovoProduto uses.
            var categoria = Banco.Inserir("Categorias", "IdCategoria", new JObject { ["Nome"] = nome, ["IdVendedorUsuario"] = 1 });
            var novoNome = Unico("Renomeada");

            _app.Menu();
            _app.Tocar("Gestão de Produtos");
            _app.Tocar("button: \uF067");
            _app.Tocar("ESCOLHER");
            _app.Executar($"tap {_app.Numero(nome) + 1}");
            _app.Executar($"type {_app.Numero("Nome da Categoria")} {novoNome}");
            var tela = _app.Tocar("SALVAR");

            Assert.Contains("Categoria alterada com sucesso.", tela);
            Assert.Equal(novoNome, categoria.S("Nome"));

            Assert.Contains($"Você tem certeza que deseja excluir a categoria {novoNome}?", _app.Executar($"tap {_app.Numero(novoNome) + 2}"));
            tela = _app.Executar("ok");

            Assert.Contains("Categoria excluída com sucesso.", tela);
            Assert.DoesNotContain(novoNome, tela);
            // ReferenceEquals checks that the very object Inserir returned is gone from the store.
            Assert.DoesNotContain(Banco.Lista("Categorias"), c => ReferenceEquals(c, categoria));
        }

        [Fact]
        public void Categorias_NomeVazioEVinculadaAProduto()
        {
            _app.Menu();
            _app.Tocar("Gestão de Produtos");
            _app.Tocar("button: \uF067");
            _app.Tocar("ESCOLHER");
            _app.Tocar("button: \uF067");
            // Saving with an empty name lists "• Nome" among the missing fields.
            Assert.Contains("• Nome", _app.Tocar("SALVAR"));
            _app.Executar("ok");
            _app.Tocar("CANCELAR");

            // Seeded products use "Unhas" (the filter test finds a nail product under it), so the
            // delete is refused and the category row stays.
            _app.Executar($"tap {_app.Numero("item: Unhas") + 2}");
            var tela = _app.Executar("ok");

            Assert.Contains("Por favor, exclua uma categoria que não esteja vinculada a nenhum produto.", tela);
            _app.Executar("ok");
            Assert.Single(Banco.Onde("Categorias", "Nome", "Unhas"));
        }

        [Fact]
        public void CompartilharUmProduto()
        {
            var produto = NovoProduto(Unico("Partilha"), 1);
            var antes = Banco.Lista("Compartilhamentos").Count(c => c.I("IdProduto") == produto.I("IdProduto"));

            Buscar(produto.S("Nome"));
            // The element two after the product's item is its share action.
            var tela = _app.Executar($"tap {_app.Numero("item: " + produto.S("Nome")) + 2}");

            Assert.Contains("[share] Compartilhando o produto " + produto.S("Nome"), tela);
            // The link is built from the product id and its first grade's IdGrade.
            Assert.Contains($"/produto/{produto.I("IdProduto")}/{produto["Grades"][0].I("IdGrade")}?FlagVersao=S", tela);
            Assert.Contains("R$ 10", tela);
            Assert.Equal(antes + 1, Banco.Lista("Compartilhamentos").Count(c => c.I("IdProduto") == produto.I("IdProduto")));
        }

        [Fact]
        public void CompartilharVariosProdutos()
        {
            // A shared prefix lets one search show both products and no others.
            var marca = Unico("Kit");
            var a = NovoProduto(marca + " A", 1);
            var b = NovoProduto(marca + " B", 1);

            _app.Menu();
            _app.Tocar("Gestão de Produtos");
            _app.Tocar("icon U+F367");
            // With nothing selected yet, the share button shows as disabled.
            Assert.Contains("COMPARTILHAR SELECIONADOS (disabled)", _app.Executar($"type {_app.Numero("search")} {marca}"));
            _app.Tocar(marca + " A");
            _app.Tocar(marca + " B");
            var tela = _app.Tocar("COMPARTILHAR SELECIONADOS");

            // Each product name appears between asterisks in the shared text.
            Assert.Contains($"*{marca} A*", tela);
            Assert.Contains($"/produto/{a.I("IdProduto")}/{a["Grades"][0].I("IdGrade")}?MultiShare=true&FlagVersao=S", tela);
            Assert.Contains($"/produto/{b.I("IdProduto")}/{b["Grades"][0].I("IdGrade")}?MultiShare=true&FlagVersao=S", tela);
            Assert.Contains(Banco.Lista("Compartilhamentos"), c => c.I("IdProduto") == b.I("IdProduto"));
        }

        #endregion

        #region Catálogos

        [Fact]
        public void Catalogos_CompartilharLink()
        {
            var nome = Unico("Vitrine");
            // A catalogue set to all products, with empty category and item lists, so it lists
            // without further setup.
            var catalogo = Banco.Inserir("Catalogos", "IdCatalogo", new JObject
            {
                ["IdVendedorUsuario"] = 1, ["Nome"] = nome, ["Status"] = true, ["SelecionarTodos"] = true, ["Categorias"] = new JArray(), ["Itens"] = new JArray()
            });

            _app.Menu();
            _app.Tocar("Catálogo de Produtos");
            // The element right after the catalogue's name is its share action; the link ends with
            // the seller id 1 and the catalogue's id.
            var tela = _app.Executar($"tap {_app.Numero(nome) + 1}");

            Assert.Contains($"[share] Compartilhando o catálogo {nome}: Catálogo - {nome} https://app.salon-demo.example/catalogo/1/{catalogo.I("IdCatalogo")}", tela);
            Assert.Contains(Banco.Lista("Compartilhamentos"), c => c.I("IdCatalogo") == catalogo.I("IdCatalogo"));
        }

        [Fact]
        public void Catalogo_CriarEditarExcluir()
        {
            var nome = Unico("Catalogo");
            var novoNome = Unico("Renomeado");

            // The row takes the tap: its box lets a touch through and gets no number.
            NovoCatalogo(nome);
            // Tapping the row ticks the "all products" box; the box itself carries no number, so
            // the pattern allows none.
            Assert.Matches(@"Todos os produtos\n\s+checkbox: \[x\]", _app.Tocar("Todos os produtos"));
            var tela = _app.Tocar("button: SALVAR");
            Assert.Contains(nome, tela);
            var catalogo = Banco.Onde("Catalogos", "Nome", nome).Single();
            // A new catalogue is saved with SelecionarTodos from the ticked box and Status on by
            // default.
            Assert.True(catalogo.B("SelecionarTodos"));
            Assert.True(catalogo.B("Status"));

            // After a pull to refresh the list still reloads when the edit page returns.
            _app.Tocar("refresh");
            _app.Tocar(nome);
            _app.Executar($"type {_app.Numero("Nome do catálogo")} {novoNome}");
            // Tapping the switch that shows on turns it off, so the stored Status becomes false.
            _app.Executar($"tap {_app.Numero("switch: on")}");
            tela = _app.Tocar("button: SALVAR");
            Assert.Contains(novoNome, tela);
            Assert.Equal(novoNome, catalogo.S("Nome"));
            Assert.False(catalogo.B("Status"));

            _app.Tocar(novoNome);
            Assert.Contains("Confirma a exclusão deste catálogo?", _app.Tocar("toolbar: Excluir"));
            tela = _app.Tocar("button: Sim");

            Assert.Contains("(ViewCatalogoProdutosLista)", tela);
            Assert.DoesNotContain(novoNome, tela);
            Assert.DoesNotContain(Banco.Lista("Catalogos"), c => ReferenceEquals(c, catalogo));
        }

        [Fact]
        public void Catalogo_SemNomeOuValidadeVazia()
        {
            // An empty name skips typing, so the name field stays blank for the first check.
            NovoCatalogo("");
            _app.Tocar("Todos os produtos");

            Assert.Contains("Não é possível salvar o catálogo sem um nome.", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
            _app.Executar($"type {_app.Numero("Nome do catálogo")} {Unico("Validade")}");
            // Turning on validity leaves the date empty, which the later save must reject.
            _app.Tocar("Definir validade");
            Thread.Sleep(2100); // the page's commands ignore a second tap within 2 s
            Assert.Contains("Após habilitar o campo de validade é necessário preenchê-la", _app.Tocar("button: SALVAR"));
            _app.Executar("ok");
        }

        [Fact]
        public void Catalogo_EscolherCategorias()
        {
            var nome = Unico("PorCategoria");

            NovoCatalogo(nome);
            _app.Tocar("tap: Categorias");
            var tela = _app.Tocar("ESCOLHER CATEGORIAS");
            Assert.Contains("(ViewCategoriaLista)", tela);
            Assert.Contains("SALVAR (disabled)", tela);
            Assert.Matches(@"item: Unhas\n\s+\[\d+\] checkbox: \[x\]", _app.Tocar("item: Unhas"));
            // A ticked category that the search hides is kept.
            _app.Executar($"type {_app.Numero("search")} Cab");
            // Cabelos is ticked while Unhas is hidden by the search; both must still be saved.
            _app.Tocar("item: Cabelos");
            tela = _app.Tocar("button: SALVAR");
            Assert.Contains("Unhas", tela);
            _app.Tocar("button: SALVAR");

            var catalogo = Banco.Onde("Catalogos", "Nome", nome).Single();
            // NovoProduto stores Cabelos with id 1, so the other id is the one for Unhas; the sort
            // keeps the check independent of save order.
            Assert.Equal(new[] { 1, 2 }, catalogo["Categorias"].Select(c => (int)c).OrderBy(c => c));
        }

        [Fact]
        public void Catalogo_EscolherEManterProdutos()
        {
            var nome = Unico("PorProduto");
            var produto = NovoProduto(Unico("0Item"), 1);

            NovoCatalogo(nome);
            _app.Tocar("tap: Produtos");
            var tela = _app.Tocar("ESCOLHER PRODUTOS");
            Assert.Contains("(ViewCatalogoProdutosItensSelecao)", tela);
            _app.Tocar("item: " + produto.S("Nome"));
            _app.Tocar("button: SALVAR");
            // Answering "Não" to "all products" keeps the chosen products.
            Assert.Contains("Você deseja excluir a seleção de produtos?", _app.Tocar("Todos os produtos"));
            _app.Tocar("button: Não");
            _app.Tocar("button: SALVAR");
            var catalogo = Banco.Onde("Catalogos", "Nome", nome).Single();
            Assert.Equal(produto.I("IdProduto"), catalogo["Itens"].Single().I("IdProduto"));

            _app.Tocar(nome);
            tela = _app.Tocar("ESCOLHER PRODUTOS");
            // Reopening a catalogue that has items shows the item list instead of the selection
            // page.
            Assert.Contains("(ViewCatalogoProdutosItens)", tela);
            Assert.Contains(produto.S("Nome"), tela);
            _app.Tocar("refresh");
            // The element right after "refresh" is the first item's delete action.
            Assert.Contains("Confirma a exclusão do item do catálogo?", _app.Executar($"tap {_app.Numero("refresh") + 1}"));
            tela = _app.Executar("ok");

            Assert.DoesNotContain(produto.S("Nome"), tela);
            // The confirmed delete empties the Itens array of the stored catalogue.
            Assert.Empty(catalogo["Itens"]);
        }

        #endregion

        #region Auxiliares

        /// <summary>A product of the seeded shop stored as the backend stores one: one grade at R$ 10,00, some pictures.</summary>
        private JObject NovoProduto(string nome, int fotos)
        {
            // Inserir assigns IdProduto; category 1 "Cabelos" is what Catalogo_EscolherCategorias
            // relies on.
            var produto = Banco.Inserir("Produtos", "IdProduto", new JObject
            {
                ["IdVendedorUsuario"] = 1, ["Nome"] = nome, ["Descricao"] = "Teste", ["Ativo"] = true, ["OrigemCadastro"] = 1,
                ["Categoria"] = new JObject { ["IdCategoria"] = 1, ["Nome"] = "Cabelos" }
            });
            // Proximo hands out the next id of a named sequence, here for the grade shared by the
            // images below.
            var grade = Banco.Proximo("IdGrade");
            // One active grade at 10 with stock 3; tests look for "R$ 10,00" or "R$ 10" on screen
            // from this price.
            produto["Grades"] = new JArray(new JObject { ["IdGrade"] = grade, ["IdProduto"] = produto["IdProduto"], ["Ativo"] = true, ["Preco"] = 10m, ["PrecoPromocional"] = 0m, ["Estoque"] = 3 });
            // With fotos = 2 the first image is Principal with Ordem 0 and the second has Ordem 1;
            // Guid-based URLs keep each image distinct by text, and fotos = 0 gives an empty list.
            produto["Imagens"] = new JArray(Enumerable.Range(0, fotos).Select(i => new JObject
            {
                ["IdProdutoImagem"] = Banco.Proximo("IdProdutoImagem"), ["IdProduto"] = produto["IdProduto"], ["IdGrade"] = grade,
                ["Principal"] = i == 0, ["Ordem"] = i, ["ImagemUrl"] = $"http://127.0.0.1/imagens/{Guid.NewGuid():N}.png"
            }));
            return produto;
        }

        private void Buscar(string nome)
        {
            _app.Menu();
            _app.Tocar("Gestão de Produtos");
            _app.Tocar("icon U+F002");
            // The icon tap brings up the search entry that the name is typed into.
            _app.Executar($"type {_app.Numero("search \"Nome ou CódigoSKU")} {nome}");
        }

        /// <summary>The product filter from the products list (the page holds its content back for a second).</summary>
        private void AbrirFiltro()
        {
            _app.Menu();
            _app.Tocar("Gestão de Produtos");
            _app.Tocar("icon U+F0B0");
            // Without this wait, taps on the filter page could run before its content appears.
            Esperar("APLICAR FILTRO");
        }

        private void AbrirProduto(string nome)
        {
            Buscar(nome);
            // Asserts the form really opened, so the steps that follow act on the product form.
            Assert.Contains("(ViewProdutoCadastro)", _app.Tocar("item: " + nome));
        }

        private void NovoCatalogo(string nome)
        {
            _app.Menu();
            _app.Tocar("Catálogo de Produtos");
            _app.Tocar("button: \uF067");
            // Only a non-empty name is typed, which lets a test try saving with a blank name.
            if (nome.Length > 0)
                _app.Executar($"type {_app.Numero("Nome do catálogo")} {nome}");
        }

        /// <summary>Waits for a page whose content appears after a timed load (the filter page holds it back for a second).</summary>
        private string Esperar(string texto)
        {
            // Polls up to 50 times every 100 ms, about 5 s in all, and returns the last screen
            // even when the text never showed, so callers must still check what they get.
            var tela = _app.Tela;
            for (var i = 0; i < 50 && !tela.Contains(texto); i++)
            {
                Thread.Sleep(100);
                tela = _app.Tela;
            }
            return tela;
        }

        #endregion
    }
}
