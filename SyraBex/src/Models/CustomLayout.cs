/*
 * Builds the app's visual theme from a list of layout settings, each matched by its Descricao
 * text, and fills dozens of string properties with the matching Valor or a hard-coded default.
 * Every property setter skips unchanged values and otherwise calls OnPropertyChanged, so observers
 * see each real change. Once the properties are filled, the list constructor calls CreateStyles.
 * CreateStyles parses them into Xamarin.Forms Color values and writes them into the
 * application-wide resource dictionary under fixed keys. It then stores a JSON copy of the whole
 * object in Preferences. AddResource is the single path into that dictionary, and
 * GetPropertieColor turns empty or unparseable color strings into a fallback color.
 */
using System.Collections.Generic;
using System.Linq;
using ConfiguracaoEntities.Entities;
using Newtonsoft.Json;
using static SyraBex.SharedFunction;
using Xamarin.Essentials;
using Xamarin.Forms;
using SyraBex.Converters;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.Models
{
    /// <summary>
    /// Only the list constructor fills values and publishes resources. The parameterless
    /// constructor leaves every property null. OnPropertyChanged comes from BaseDomain.
    /// </summary>
    public class CustomLayout : BaseDomain
    {
        /// <summary>
        /// Backing fields for the properties below. Each holds the raw Valor text of a matching
        /// setting or a default, and none is checked as a color here. Parsing happens only when
        /// CreateStyles reads them.
        /// </summary>
        private string _CorPrimaria;
        private string _CorSecundaria;
        private string _CorTerciaria;
        private string _LogoEmailTopo;
        private string _LogoEmailRodape;
        private string _LogoMenuApp;
        private string _NomeComercial;
        private string _EmailContato;
        /// <summary>
        /// After the list constructor this holds the items parsed from a JSON array. It is an empty
        /// list when no text was given, and null only when the stored text is the JSON literal
        /// null.
        /// </summary>
        private List<string> _ItensMenuInativos;
        private string _TextoIndique;
        private string _AppCorFundoMenuLogo;
        private string _AppCorFundoMenu;
        private string _AppCorTextoMenu;
        private string _AppCorFundoTopBar;
        private string _AppCorFundoBottomBar;
        private string _AppCorIconeBottomBar;
        private string _AppCorIconeSelecionadoBottomBar;
        private string _AppCorTextoBotaoDestaqueBottomBar;
        private string _AppCorIconeDegradeInicialBottomBar;
        private string _AppCorIconeDegradeFinalBottomBar;
        private string _AppCorBackground;
        private string _AppCorCard;
        private string _AppCorFundoCardTitulo;
        private string _AppCorTextoCardTitulo;
        private string _AppCorIconeCardTitulo;
        private string _AppCorIcones;
        private string _AppCorSituacaoAtiva;
        private string _AppCorSituacaoInativa;
        private string _AppCorSeparador;
        private string _AppCorFundoBotaoAdicionar;
        private string _AppCorIconeBotaoAdicionar;
        private string _AppCorFundoTabela;
        private string _AppCorLabel;
        private string _AppCorTexto;
        private string _AppCorPreco;
        private string _AppCorEmail;
        private string _AppCorSubTitulo;
        private string _AppCorInputSelecionado;
        private string _AppCorIconeExclusao;
        private string _AppCorIconeEdicao;
        private string _AppCorProdutoCardFundoEstoque;
        private string _AppCorProdutoCardTextoEstoque;
        private string _AppCorProdutoIconeAddFoto;
        private string _AppCorTextoDashboard;
        private string _AppCorFundoMenuDadosUsuario;
        private string _AppCorTextoMenuDadosUsuario;
        private string _AppCorElementosTopBar;
        private string _AppCorBotaoDestaqueInferiorBackground;
        private string _AppCorBotaoDestaqueInferiorTexto;

        /// <summary>
        /// Every setter follows this pattern. string.Equals compares ordinally and treats two nulls
        /// as equal, so assigning the same value returns early with no notification. Because the
        /// constructor assigns through these setters, each fires once during construction unless
        /// the value assigned is null, which matches the initial field.
        /// </summary>
        public string CorPrimaria { get => _CorPrimaria; set { if (string.Equals(_CorPrimaria, value)) { return; } _CorPrimaria = value; OnPropertyChanged(nameof(CorPrimaria)); } }
        public string CorSecundaria { get => _CorSecundaria; set { if (string.Equals(_CorSecundaria, value)) { return; } _CorSecundaria = value; OnPropertyChanged(nameof(CorSecundaria)); } }
        public string CorTerciaria { get => _CorTerciaria; set { if (string.Equals(_CorTerciaria, value)) { return; } _CorTerciaria = value; OnPropertyChanged(nameof(CorTerciaria)); } }
        public string LogoEmailTopo { get => _LogoEmailTopo; set { if (string.Equals(_LogoEmailTopo, value)) { return; } _LogoEmailTopo = value; OnPropertyChanged(nameof(LogoEmailTopo)); } }
        public string LogoEmailRodape { get => _LogoEmailRodape; set { if (string.Equals(_LogoEmailRodape, value)) { return; } _LogoEmailRodape = value; OnPropertyChanged(nameof(LogoEmailRodape)); } }
        public string LogoMenuApp { get => _LogoMenuApp; set { if (string.Equals(_LogoMenuApp, value)) { return; } _LogoMenuApp = value; OnPropertyChanged(nameof(LogoMenuApp)); } }
        public string NomeComercial { get => _NomeComercial; set { if (string.Equals(_NomeComercial, value)) { return; } _NomeComercial = value; OnPropertyChanged(nameof(NomeComercial)); } }
        public string EmailContato { get => _EmailContato; set { if (string.Equals(_EmailContato, value)) { return; } _EmailContato = value; OnPropertyChanged(nameof(EmailContato)); } }
        /// <summary>
        /// Equals here is object.Equals, which for a List&lt;string&gt; compares references.
        /// Assigning a new list with the same contents still raises a notification, while changing
        /// the existing list in place raises none.
        /// </summary>
        public List<string> ItensMenuInativos { get => _ItensMenuInativos; set { if (Equals(_ItensMenuInativos, value)) { return; } _ItensMenuInativos = value; OnPropertyChanged(nameof(ItensMenuInativos)); } }
        public string TextoIndique { get => _TextoIndique; set { if (string.Equals(_TextoIndique, value)) { return; } _TextoIndique = value; OnPropertyChanged(nameof(TextoIndique)); } }

        /// <summary>
        /// The App-prefixed properties take settings whose Descricao uses dotted names.
        /// CreateStyles publishes each one under a key without the App prefix, for example
        /// AppCorFundoMenu becomes resource "CorFundoMenu".
        /// </summary>
        public string AppCorFundoMenuLogo { get => _AppCorFundoMenuLogo; set { if (string.Equals(_AppCorFundoMenuLogo, value)) { return; } _AppCorFundoMenuLogo = value; OnPropertyChanged(nameof(AppCorFundoMenuLogo)); } }
        public string AppCorFundoMenu { get => _AppCorFundoMenu; set { if (string.Equals(_AppCorFundoMenu, value)) { return; } _AppCorFundoMenu = value; OnPropertyChanged(nameof(AppCorFundoMenu)); } }
        public string AppCorTextoMenu { get => _AppCorTextoMenu; set { if (string.Equals(_AppCorTextoMenu, value)) { return; } _AppCorTextoMenu = value; OnPropertyChanged(nameof(AppCorTextoMenu)); } }
        public string AppCorFundoTopBar { get => _AppCorFundoTopBar; set { if (string.Equals(_AppCorFundoTopBar, value)) { return; } _AppCorFundoTopBar = value; OnPropertyChanged(nameof(AppCorFundoTopBar)); } }
        public string AppCorFundoBottomBar { get => _AppCorFundoBottomBar; set { if (string.Equals(_AppCorFundoBottomBar, value)) { return; } _AppCorFundoBottomBar = value; OnPropertyChanged(nameof(AppCorFundoBottomBar)); } }
        public string AppCorIconeBottomBar { get => _AppCorIconeBottomBar; set { if (string.Equals(_AppCorIconeBottomBar, value)) { return; } _AppCorIconeBottomBar = value; OnPropertyChanged(nameof(AppCorIconeBottomBar)); } }
        public string AppCorIconeSelecionadoBottomBar { get => _AppCorIconeSelecionadoBottomBar; set { if (string.Equals(_AppCorIconeSelecionadoBottomBar, value)) { return; } _AppCorIconeSelecionadoBottomBar = value; OnPropertyChanged(nameof(AppCorIconeSelecionadoBottomBar)); } }
        public string AppCorTextoBotaoDestaqueBottomBar { get => _AppCorTextoBotaoDestaqueBottomBar; set { if (string.Equals(_AppCorTextoBotaoDestaqueBottomBar, value)) { return; } _AppCorTextoBotaoDestaqueBottomBar = value; OnPropertyChanged(nameof(AppCorTextoBotaoDestaqueBottomBar)); } }
        public string AppCorIconeDegradeInicialBottomBar { get => _AppCorIconeDegradeInicialBottomBar; set { if (string.Equals(_AppCorIconeDegradeInicialBottomBar, value)) { return; } _AppCorIconeDegradeInicialBottomBar = value; OnPropertyChanged(nameof(AppCorIconeDegradeInicialBottomBar)); } }
        public string AppCorIconeDegradeFinalBottomBar { get => _AppCorIconeDegradeFinalBottomBar; set { if (string.Equals(_AppCorIconeDegradeFinalBottomBar, value)) { return; } _AppCorIconeDegradeFinalBottomBar = value; OnPropertyChanged(nameof(AppCorIconeDegradeFinalBottomBar)); } }
        public string AppCorBackground { get => _AppCorBackground; set { if (string.Equals(_AppCorBackground, value)) { return; } _AppCorBackground = value; OnPropertyChanged(nameof(AppCorBackground)); } }
        public string AppCorCard { get => _AppCorCard; set { if (string.Equals(_AppCorCard, value)) { return; } _AppCorCard = value; OnPropertyChanged(nameof(AppCorCard)); } }
        public string AppCorFundoCardTitulo { get => _AppCorFundoCardTitulo; set { if (string.Equals(_AppCorFundoCardTitulo, value)) { return; } _AppCorFundoCardTitulo = value; OnPropertyChanged(nameof(AppCorFundoCardTitulo)); } }
        public string AppCorTextoCardTitulo { get => _AppCorTextoCardTitulo; set { if (string.Equals(_AppCorTextoCardTitulo, value)) { return; } _AppCorTextoCardTitulo = value; OnPropertyChanged(nameof(AppCorTextoCardTitulo)); } }
        public string AppCorIconeCardTitulo { get => _AppCorIconeCardTitulo; set { if (string.Equals(_AppCorIconeCardTitulo, value)) { return; } _AppCorIconeCardTitulo = value; OnPropertyChanged(nameof(AppCorIconeCardTitulo)); } }
        public string AppCorIcones { get => _AppCorIcones; set { if (string.Equals(_AppCorIcones, value)) { return; } _AppCorIcones = value; OnPropertyChanged(nameof(AppCorIcones)); } }
        public string AppCorSituacaoAtiva { get => _AppCorSituacaoAtiva; set { if (string.Equals(_AppCorSituacaoAtiva, value)) { return; } _AppCorSituacaoAtiva = value; OnPropertyChanged(nameof(AppCorSituacaoAtiva)); } }
        public string AppCorSituacaoInativa { get => _AppCorSituacaoInativa; set { if (string.Equals(_AppCorSituacaoInativa, value)) { return; } _AppCorSituacaoInativa = value; OnPropertyChanged(nameof(AppCorSituacaoInativa)); } }
        public string AppCorSeparador { get => _AppCorSeparador; set { if (string.Equals(_AppCorSeparador, value)) { return; } _AppCorSeparador = value; OnPropertyChanged(nameof(AppCorSeparador)); } }
        public string AppCorFundoBotaoAdicionar { get => _AppCorFundoBotaoAdicionar; set { if (string.Equals(_AppCorFundoBotaoAdicionar, value)) { return; } _AppCorFundoBotaoAdicionar = value; OnPropertyChanged(nameof(AppCorFundoBotaoAdicionar)); } }
        public string AppCorIconeBotaoAdicionar { get => _AppCorIconeBotaoAdicionar; set { if (string.Equals(_AppCorIconeBotaoAdicionar, value)) { return; } _AppCorIconeBotaoAdicionar = value; OnPropertyChanged(nameof(AppCorIconeBotaoAdicionar)); } }
        public string AppCorFundoTabela { get => _AppCorFundoTabela; set { if (string.Equals(_AppCorFundoTabela, value)) { return; } _AppCorFundoTabela = value; OnPropertyChanged(nameof(AppCorFundoTabela)); } }
        public string AppCorLabel { get => _AppCorLabel; set { if (string.Equals(_AppCorLabel, value)) { return; } _AppCorLabel = value; OnPropertyChanged(nameof(AppCorLabel)); } }
        public string AppCorTexto { get => _AppCorTexto; set { if (string.Equals(_AppCorTexto, value)) { return; } _AppCorTexto = value; OnPropertyChanged(nameof(AppCorTexto)); } }
        public string AppCorPreco { get => _AppCorPreco; set { if (string.Equals(_AppCorPreco, value)) { return; } _AppCorPreco = value; OnPropertyChanged(nameof(AppCorPreco)); } }
        public string AppCorEmail { get => _AppCorEmail; set { if (string.Equals(_AppCorEmail, value)) { return; } _AppCorEmail = value; OnPropertyChanged(nameof(AppCorEmail)); } }
        public string AppCorSubTitulo { get => _AppCorSubTitulo; set { if (string.Equals(_AppCorSubTitulo, value)) { return; } _AppCorSubTitulo = value; OnPropertyChanged(nameof(AppCorSubTitulo)); } }
        public string AppCorInputSelecionado { get => _AppCorInputSelecionado; set { if (string.Equals(_AppCorInputSelecionado, value)) { return; } _AppCorInputSelecionado = value; OnPropertyChanged(nameof(AppCorInputSelecionado)); } }
        public string AppCorIconeExclusao { get => _AppCorIconeExclusao; set { if (string.Equals(_AppCorIconeExclusao, value)) { return; } _AppCorIconeExclusao = value; OnPropertyChanged(nameof(AppCorIconeExclusao)); } }
        public string AppCorIconeEdicao { get => _AppCorIconeEdicao; set { if (string.Equals(_AppCorIconeEdicao, value)) { return; } _AppCorIconeEdicao = value; OnPropertyChanged(nameof(AppCorIconeEdicao)); } }
        public string AppCorProdutoCardFundoEstoque { get => _AppCorProdutoCardFundoEstoque; set { if (string.Equals(_AppCorProdutoCardFundoEstoque, value)) { return; } _AppCorProdutoCardFundoEstoque = value; OnPropertyChanged(nameof(AppCorProdutoCardFundoEstoque)); } }
        public string AppCorProdutoCardTextoEstoque { get => _AppCorProdutoCardTextoEstoque; set { if (string.Equals(_AppCorProdutoCardTextoEstoque, value)) { return; } _AppCorProdutoCardTextoEstoque = value; OnPropertyChanged(nameof(AppCorProdutoCardTextoEstoque)); } }
        public string AppCorProdutoIconeAddFoto { get => _AppCorProdutoIconeAddFoto; set { if (string.Equals(_AppCorProdutoIconeAddFoto, value)) { return; } _AppCorProdutoIconeAddFoto = value; OnPropertyChanged(nameof(AppCorProdutoIconeAddFoto)); } }
        public string AppCorTextoDashboard { get => _AppCorTextoDashboard; set { if (string.Equals(_AppCorTextoDashboard, value)) { return; } _AppCorTextoDashboard = value; OnPropertyChanged(nameof(AppCorTextoDashboard)); } }
        public string AppCorFundoMenuDadosUsuario { get => _AppCorFundoMenuDadosUsuario; set { if (string.Equals(_AppCorFundoMenuDadosUsuario, value)) { return; } _AppCorFundoMenuDadosUsuario = value; OnPropertyChanged(nameof(AppCorFundoMenuDadosUsuario)); } }
        public string AppCorTextoMenuDadosUsuario { get => _AppCorTextoMenuDadosUsuario; set { if (string.Equals(_AppCorTextoMenuDadosUsuario, value)) { return; } _AppCorTextoMenuDadosUsuario = value; OnPropertyChanged(nameof(AppCorTextoMenuDadosUsuario)); } }
        public string AppCorElementosTopBar { get => _AppCorElementosTopBar; set { if (string.Equals(_AppCorElementosTopBar, value)) { return; } _AppCorElementosTopBar = value; OnPropertyChanged(nameof(AppCorElementosTopBar)); } }
        public string AppCorBotaoDestaqueInferiorBackground { get => _AppCorBotaoDestaqueInferiorBackground; set { if (string.Equals(_AppCorBotaoDestaqueInferiorBackground, value)) { return; } _AppCorBotaoDestaqueInferiorBackground = value; OnPropertyChanged(nameof(AppCorBotaoDestaqueInferiorBackground)); } }
        public string AppCorBotaoDestaqueInferiorTexto { get => _AppCorBotaoDestaqueInferiorTexto; set { if (string.Equals(_AppCorBotaoDestaqueInferiorTexto, value)) { return; } _AppCorBotaoDestaqueInferiorTexto = value; OnPropertyChanged(nameof(AppCorBotaoDestaqueInferiorTexto)); } }

        /// <summary>
        /// Keeps the same list reference that was passed in, so later edits to that list show here
        /// but do not change the derived properties. It stays null after the parameterless
        /// constructor. Because it is public and readable, it is included in the JSON that
        /// CreateStyles saves.
        /// </summary>
        public List<LayoutTipo> ConfiguracoesLayout { get; }
        /// <summary>
        /// Sets nothing and does not call CreateStyles. No resources are written and nothing
        /// reaches Preferences until CreateStyles is called explicitly, and then every color comes
        /// from its fallback.
        /// </summary>
        public CustomLayout()
        {
        }

        /// <summary>
        /// Passing null throws ArgumentNullException from the first FirstOrDefault, after
        /// ConfiguracoesLayout has already been assigned. Application.Current must exist before
        /// this runs, because CreateStyles ends the constructor by writing into its resources.
        /// </summary>
        public CustomLayout(List<LayoutTipo> configuracoesLayout)
        {
            ConfiguracoesLayout = configuracoesLayout;

            // Each lookup takes the first setting whose Descricao matches exactly and
            // case-sensitively, so later duplicates are ignored. The ?? default applies only when
            // nothing matches or Valor is null; a Valor of "" is kept as "". Example: with no "Cor
            // Primaria" entry, CorPrimaria is "#2b7ef6". With an entry whose Valor is "",
            // CorPrimaria is "", yet the CorPrimaria resource is still parsed from "#2b7ef6"
            // inside GetPropertieColor.
            CorPrimaria = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Cor Primaria")?.Valor ?? "#2b7ef6";
            CorSecundaria = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Cor Secundaria")?.Valor ?? "#8735ef";
            CorTerciaria = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Cor Terciaria")?.Valor ?? "#ffffff";
            // The logo, name, contact, menu-item and text settings never become resources in
            // CreateStyles. They are carried only on the object and in its saved JSON, and those
            // without a ?? default stay null when absent.
            LogoEmailTopo = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Logo Email Topo")?.Valor;
            LogoEmailRodape = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Logo Email Rodape")?.Valor;
            // The default here is a fixed image address rather than a color, and no resource is
            // made from it.
            LogoMenuApp = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Logo Menu App")?.Valor ?? "http://static.cdn-layout.example/customlayout/default/logo_syrabex_branca.png";
            NomeComercial = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Nome Comercial")?.Valor;
            EmailContato = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Email Contato")?.Valor;
            // A missing entry is turned into "" so the next line needs only one emptiness check.
            string itensEmText = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "ItensMenu Inativos")?.Valor ?? "";
            // An empty value gives a fresh empty list. Anything else must be a JSON array of
            // strings, for example ["a","b"] gives a two-item list. Malformed JSON makes
            // JsonConvert throw, which aborts the constructor before CreateStyles runs.
            ItensMenuInativos = itensEmText.IsNullOrEmpty() ? new List<string>() : JsonConvert.DeserializeObject<List<string>>(itensEmText);
            TextoIndique = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Texto Indique")?.Valor;

            // Same first-match-or-default pattern as above. These defaults are what a property
            // holds when the list has no entry for its key or the entry's Valor is null.
            AppCorFundoMenuLogo = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.Menu.Logo")?.Valor ?? "#FFFFFF";
            AppCorFundoMenu = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.Menu")?.Valor ?? "#ffffff";
            AppCorTextoMenu = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Texto.Menu")?.Valor ?? "#666666";
            AppCorFundoTopBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.TopBar")?.Valor ?? "#ffffff";
            AppCorFundoBottomBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.BottomBar")?.Valor ?? "#ffffff";
            AppCorIconeBottomBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.BottomBar")?.Valor ?? "#666666";
            AppCorIconeSelecionadoBottomBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.Selecionado.BottomBar")?.Valor ?? "#2b7ef6";
            AppCorTextoBotaoDestaqueBottomBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Texto.Botao.Destaque.BottomBar")?.Valor ?? "#666666";
            AppCorIconeDegradeInicialBottomBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.Degrade.Inicial.BottomBar")?.Valor ?? "#ECECEC";
            AppCorIconeDegradeFinalBottomBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.Degrade.Final.BottomBar")?.Valor ?? "#FFFFFF";
            AppCorBackground = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Background")?.Valor ?? "#EDEFF8";
            AppCorCard = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Card")?.Valor ?? "#FFFFFF";
            AppCorFundoCardTitulo = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.Card.Titulo")?.Valor ?? "#2b7ef6";
            AppCorTextoCardTitulo = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Texto.Card.Titulo")?.Valor ?? "#ffffff";
            AppCorIconeCardTitulo = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.Card.Titulo")?.Valor ?? "#ffffff";

            AppCorIcones = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icones")?.Valor ?? "#2b7ef6";
            AppCorSituacaoAtiva = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Situacao.Ativa")?.Valor ?? "#25D366";
            AppCorSituacaoInativa = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Situacao.Inativa")?.Valor ?? "#cccccc";
            AppCorSeparador = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Separador")?.Valor ?? "#F6F7FD";
            AppCorFundoBotaoAdicionar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.Botao.Adicionar")?.Valor ?? "#25D366";
            AppCorIconeBotaoAdicionar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.Botao.Adicionar")?.Valor ?? "#FFFFFF";
            AppCorFundoTabela = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.Tabela")?.Valor ?? "#000000";
            AppCorLabel = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Label")?.Valor ?? "#353535";
            AppCorTexto = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Texto")?.Valor ?? "#A0A0A0";
            AppCorPreco = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Preco")?.Valor ?? "#347DE6";
            AppCorEmail = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Email")?.Valor ?? "#5387D1";
            AppCorSubTitulo = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.SubTitulo")?.Valor ?? "#ffffff";
            AppCorInputSelecionado = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Input.Selecionado")?.Valor ?? "#BF8C13";
            AppCorIconeExclusao = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.Exclusao")?.Valor ?? "#ffffff";
            AppCorIconeEdicao = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Icone.Edicao")?.Valor ?? "#ffffff";
            // These three keys start with "Produto." rather than "App.", even though the
            // properties are named AppCor. A setting is picked up only when its Descricao equals
            // the exact text shown.
            AppCorProdutoCardFundoEstoque = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Produto.Card.Cor.Fundo.Estoque")?.Valor ?? "#2b7ef6";
            AppCorProdutoCardTextoEstoque = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Produto.Card.Cor.Texto.Estoque")?.Valor ?? "#FFFFFF";
            AppCorProdutoIconeAddFoto = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "Produto.Icone.Add.Foto")?.Valor ?? "#BF8C13";
            AppCorTextoDashboard = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Texto.Dashboard")?.Valor ?? "#ffffff";
            AppCorFundoMenuDadosUsuario = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Fundo.Menu.DadosUsuario")?.Valor ?? "#2b7ef6";
            AppCorTextoMenuDadosUsuario = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Texto.Menu.DadosUsuario")?.Valor ?? "#FFFFFF";
            AppCorElementosTopBar = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Elementos.TopBar")?.Valor ?? "#000000";
            AppCorBotaoDestaqueInferiorBackground = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Botao.Destaque.Inferior.Background")?.Valor ?? "#25d366";
            AppCorBotaoDestaqueInferiorTexto = configuracoesLayout.FirstOrDefault(cfgl => cfgl.Descricao == "App.Cor.Botao.Destaque.Inferior.Texto")?.Valor ?? "#ffffff";
            CreateStyles();
        }

        /// <summary>
        /// Publishes the current property values as application resources, then saves the object.
        /// It can be called again after properties change, because AddResource overwrites existing
        /// keys. Resources are written one after another, so if an exception escapes partway, the
        /// earlier keys are already updated and the Preferences write at the end is skipped.
        /// </summary>
        public void CreateStyles()
        {
            // The first-screen values come from ParceiroServiceAbstraction.GetLayoutFirstScreen,
            // which is called again on each line rather than held once. They go straight to
            // Color.FromHex, without the empty-value fallback that GetPropertieColor gives the
            // later colors.
            AddResource("FirstScreenButtonBackground", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().ButtonBackground)); 
            AddResource("FirstScreenButtonText", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().ButtonText)); 
            AddResource("FirstScreenEntryBackground", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().EntryBackground)); 
            AddResource("FirstScreenEntryBorder", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().EntryBorder)); 
            AddResource("FirstScreenEntryPlaceholder", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().EntryPlaceholder)); 
            AddResource("FirstScreenEntryText", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().EntryText)); 
            AddResource("FirstScreenIconColor", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().IconColor)); 
            AddResource("FirstScreenLabel", Color.FromHex(ParceiroServiceAbstraction.GetLayoutFirstScreen().Label));
            // Stored exactly as returned, with no color parsing. The resource takes whatever type
            // LogoHeightRequest has.
            AddResource("FirstScreenLogoHeightRequest", ParceiroServiceAbstraction.GetLayoutFirstScreen().LogoHeightRequest);
            // From here each color passes through GetPropertieColor, whose second argument is used
            // only when the property is empty or fails to parse. Absent settings already got the
            // constructor's ?? defaults, so these fallbacks matter for empty values, bad strings,
            // or the parameterless constructor. Changing the default for an absent key means
            // editing the constructor line, not this one.
            AddResource("CorPrimaria", GetPropertieColor(CorPrimaria, "#2b7ef6"));
            AddResource("CorSecundaria", GetPropertieColor(CorSecundaria, "#8735ef"));
            AddResource("CorTerciaria", GetPropertieColor(CorTerciaria, "#ffffff"));
            AddResource("CorFundoMenuLogo", GetPropertieColor(AppCorFundoMenuLogo, "#ffffff"));
            AddResource("CorFundoMenu", GetPropertieColor(AppCorFundoMenu, "#ffffff"));
            AddResource("CorTextoMenu", GetPropertieColor(AppCorTextoMenu, "#666666"));
            AddResource("CorFundoTopBar", GetPropertieColor(AppCorFundoTopBar, "#ffffff"));
            AddResource("CorFundoBottomBar", GetPropertieColor(AppCorFundoBottomBar, "#ffffff"));
            AddResource("CorIconeBottomBar", GetPropertieColor(AppCorIconeBottomBar, "#666666"));
            AddResource("CorIconeSelecionadoBottomBar", GetPropertieColor(AppCorIconeSelecionadoBottomBar, "#2b7ef6"));
            AddResource("CorTextoBotaoDestaqueBottomBar", GetPropertieColor(AppCorTextoBotaoDestaqueBottomBar, "#666666"));
            AddResource("CorIconeDegradeInicialBottomBar", GetPropertieColor(AppCorIconeDegradeInicialBottomBar, "#ffffff"));
            AddResource("CorIconeDegradeFinalBottomBar", GetPropertieColor(AppCorIconeDegradeFinalBottomBar, "#ECECEC"));
            AddResource("CorBackground", GetPropertieColor(AppCorBackground, "#EDEFF8"));
            AddResource("CorCard", GetPropertieColor(AppCorCard, "#ffffff"));
            AddResource("CorFundoCardTitulo", GetPropertieColor(AppCorFundoCardTitulo, "#2b7ef6"));
            AddResource("CorTextoCardTitulo", GetPropertieColor(AppCorTextoCardTitulo, "#ffffff"));
            AddResource("CorIconeCardTitulo", GetPropertieColor(AppCorIconeCardTitulo, "#ffffff"));
            AddResource("CorIcones", GetPropertieColor(AppCorIcones, "#2b7ef6"));
            AddResource("CorSituacaoAtiva", GetPropertieColor(AppCorSituacaoAtiva, "#25D366"));
            AddResource("CorSituacaoInativa", GetPropertieColor(AppCorSituacaoInativa, "#666666"));
            AddResource("CorSeparador", GetPropertieColor(AppCorSeparador, "#F6F7FD"));
            AddResource("CorFundoBotaoAdicionar", GetPropertieColor(AppCorFundoBotaoAdicionar, "#25D366"));
            AddResource("CorIconeBotaoAdicionar", GetPropertieColor(AppCorIconeBotaoAdicionar, "#ffffff"));
            AddResource("CorFundoTabela", GetPropertieColor(AppCorFundoTabela, "#ffffff"));
            AddResource("CorLabel", GetPropertieColor(AppCorLabel, "#353535"));
            AddResource("CorTexto", GetPropertieColor(AppCorTexto, "#A0A0A0"));
            AddResource("CorPreco", GetPropertieColor(AppCorPreco, "#347DE6"));
            AddResource("CorEmail", GetPropertieColor(AppCorEmail, "#5387D1"));
            AddResource("CorSubTitulo", GetPropertieColor(AppCorSubTitulo, "#ffffff"));
            AddResource("CorInputSelecionado", GetPropertieColor(AppCorInputSelecionado, "#ffffff"));
            AddResource("CorIconeExclusao", GetPropertieColor(AppCorIconeExclusao, "#ffffff"));
            AddResource("CorIconeEdicao", GetPropertieColor(AppCorIconeEdicao, "#ffffff"));
            AddResource("CorProdutoCardFundoEstoque", GetPropertieColor(AppCorProdutoCardFundoEstoque, "#2b7ef6"));
            AddResource("CorProdutoCardTextoEstoque", GetPropertieColor(AppCorProdutoCardTextoEstoque, "#ffffff"));
            AddResource("CorProdutoIconeAddFoto", GetPropertieColor(AppCorProdutoIconeAddFoto, "#ffffff"));
            AddResource("CorTextoDashboard", GetPropertieColor(AppCorTextoDashboard, "#ffffff"));
            AddResource("CorFundoMenuDadosUsuario", GetPropertieColor(AppCorFundoMenuDadosUsuario, "#2b7ef6"));
            AddResource("CorTextoMenuDadosUsuario", GetPropertieColor(AppCorTextoMenuDadosUsuario, "#ffffff"));
            AddResource("CorElementosTopBar", GetPropertieColor(AppCorElementosTopBar, "#000000"));
            AddResource("CorBotaoDestaqueInferiorBackground", GetPropertieColor(AppCorBotaoDestaqueInferiorBackground, "#25d366"));
            AddResource("CorBotaoDestaqueInferiorTexto", GetPropertieColor(AppCorBotaoDestaqueInferiorTexto, "#ffffff"));

            #region Cores antigas, usadas em algumas telas antigas do app

            // Registers the card-title background a second time under another key, so screens
            // using either key get the same color.
            AddResource("CorFundoCardMenuPrincipal", GetPropertieColor(AppCorFundoCardTitulo, "#2b7ef6"));
            // A new converter is created on each call. Its result is turned into text and then
            // parsed like any other color.
            ColorTransparencyConverter colorConvertTransparency = new ColorTransparencyConverter();
            // The same default used for CorFundoCardTitulo replaces an empty value before
            // conversion, so the converter never receives an empty string here.
            string corDeFundoFundoCardPrincipal = AppCorFundoCardTitulo.IsNullOrEmpty() ? "#2b7ef6" : AppCorFundoCardTitulo;
            // The arguments 70 and typeof(string) are passed to the converter unchanged. ToString
            // is called on whatever Convert returns, and that text is what gets parsed.
            string corTransparenteFundoCardPrincipal =
                colorConvertTransparency.Convert(corDeFundoFundoCardPrincipal, typeof(string), 70, null).ToString();
            // If the converted text is empty or fails to parse, GetPropertieColor uses its
            // fallback. It logs only when parsing throws.
            AddResource("CorFundoCardMenuPrincipalTransparent",
                GetPropertieColor(corTransparenteFundoCardPrincipal, "#ffffff"));

            #endregion Cores antigas, usadas em algumas telas antigas do app

            // Runs last, so the saved JSON matches the values just published. Json.NET writes the
            // public readable properties, including the ItensMenuInativos list and
            // ConfiguracoesLayout. Each call overwrites whatever was stored before under
            // "CustomLayoutObjectKey".
            Preferences.Set("CustomLayoutObjectKey", JsonConvert.SerializeObject(this));
        }

        /// <summary>
        /// Returns a Color for any input, provided the fallback is a valid hex literal. An empty or
        /// null input goes straight to the fallback. Any exception from Color.FromHex is logged
        /// through LoggingService before the fallback is parsed. The fallback is parsed outside any
        /// further guard, so callers must pass a literal that FromHex accepts.
        /// </summary>
        private Color GetPropertieColor(string propertieHexColor, string fallBackHexColor)
        {
            //faz trat de try catch pq da pau no Xamarin, sem tratamento, se n u app fecha ao tentar login, qdo tb buga o endpoint
            try
            {
                // string.IsNullOrEmpty catches null and "" only. A whitespace-only string is not
                // caught and goes to FromHex, where any exception lands in the catch below.
                if (string.IsNullOrEmpty(propertieHexColor))
                    return Color.FromHex(fallBackHexColor);
                return Color.FromHex(propertieHexColor);
            }
            catch (System.Exception e)
            {
                // The log entry holds the offending string under "propertie" but not the resource
                // key, so a logged failure shows the bad value, not which setting it came from.
                var customData = new System.Collections.Generic.Dictionary<string, string>();
                customData.Add("propertie", propertieHexColor);
                LoggingService.LogException(e, customData);
                return Color.FromHex(fallBackHexColor);
            }
        }

        /// <summary>
        /// Writes one entry into Application.Current.Resources, which the whole app shares, so this
        /// fails if no Application exists yet. ContainsKey is checked first because Add on an
        /// existing key throws. Overwriting through the indexer lets repeated CreateStyles calls
        /// replace values instead of failing.
        /// </summary>
        private void AddResource(string key, object value)
        {
            if (!Xamarin.Forms.Application.Current.Resources.ContainsKey(key))
                Xamarin.Forms.Application.Current.Resources.Add(key, value);
            else Xamarin.Forms.Application.Current.Resources[key] = value;
        }

    }
}
