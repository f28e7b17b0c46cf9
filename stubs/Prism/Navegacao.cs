// Stand-in for Prism 8 (Prism.Forms + Prism.Plugin.Popups, not served here): navigation by registered page
// names. Relative, multi-segment, absolute ("/A/B", "Scheme:///A/B"), "../" and modal paths, popup pages on
// Rg's popup stack, each page with its ViewModel and its own navigation service, and the ViewModel callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prism.AppModel;
using Prism.Ioc;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Prism.AppModel
{
    public interface IPageLifecycleAware
    {
        void OnAppearing();

        void OnDisappearing();
    }
}

namespace Prism.Navigation
{
    /// <summary>
    /// Only NavigateAsync(string) is declared here; GoBackAsync, Uri navigation and the parameter
    /// overloads are extensions that cast to PageNavigationService and throw ArgumentException for
    /// any other implementation, whereas in Prism they are members of the interface.
    /// </summary>
    public interface INavigationService
    {
        Task<INavigationResult> NavigateAsync(string name);
    }

    public interface INavigationResult
    {
        bool Success { get; }

        Exception Exception { get; }
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }

    public interface IConfirmNavigation
    {
        bool CanNavigate(INavigationParameters parameters);
    }

    internal class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }

        public Exception Exception { get; set; }
    }

    /// <summary>
    /// The navigation service of one page (Page null: the application's). Errors are returned in the
    /// result, never thrown.
    /// </summary>
    internal class PageNavigationService : INavigationService
    {
        private static readonly ConditionalWeakTable<Page, PageNavigationService> _servicos = new ConditionalWeakTable<Page, PageNavigationService>();

        /// <summary>Above zero while this service moves pages, so the platform's own pops are told apart.</summary>
        private static int _emNavegacao;

        private readonly Conteiner _conteiner;

        public PageNavigationService(IContainerProvider container)
        {
            _conteiner = (Conteiner)container;
        }

        internal Page Page { get; set; }

        public Task<INavigationResult> NavigateAsync(string name) => NavigateAsync(name, null, null, true);

        internal static PageNavigationService DaPagina(Page pagina) =>
            pagina != null && _servicos.TryGetValue(pagina, out var servico) ? servico : null;

        internal Task<INavigationResult> GoBackAsync(INavigationParameters parameters, bool? modal, bool animado) =>
            Executar(() => Voltar(1, Parametros(null, parameters, NavigationMode.Back), modal, animado, true));

        internal Task<INavigationResult> NavigateAsync(string caminho, INavigationParameters parameters, bool? modal, bool animado) =>
            Executar(async () =>
            {
                var esquema = caminho.IndexOf("://", StringComparison.Ordinal);
                var absoluto = esquema >= 0 || caminho.StartsWith("/") || Application.Current.MainPage == null;
                var segmentos = caminho.Substring(esquema < 0 ? 0 : esquema + 3)
                    .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                var voltas = segmentos.TakeWhile(s => s == "..").Count();
                segmentos.RemoveRange(0, voltas);
                if (voltas > 0)
                {
                    await Voltar(voltas, Parametros(null, parameters, NavigationMode.Back), modal, animado, segmentos.Count == 0);
                }
                else if (segmentos.Count == 0)
                {
                    throw new ArgumentException($"No page to navigate to in '{caminho}'.");
                }
                if (segmentos.Count > 0)
                {
                    await Empilhar(absoluto ? null : voltas > 0 ? Topo() : Origem(), segmentos, parameters, modal, animado);
                }
            });

        /// <summary>Prism.Plugin.Popups: closes every popup; the page below is told it was navigated back to.</summary>
        internal Task<INavigationResult> ClearPopupStackAsync(INavigationParameters parameters, bool animado) =>
            Executar(async () =>
            {
                var popups = PopupNavigation.Instance.PopupStack.ToList();
                if (popups.Count == 0)
                {
                    return;
                }
                var p = Parametros(null, parameters, NavigationMode.Back);
                await PopupNavigation.Instance.PopAllAsync(animado);
                popups.ForEach(popup => Acionar<INavigatedAware>(popup, x => x.OnNavigatedFrom(p)));
                Acionar<INavigatedAware>(Topo(), x => x.OnNavigatedTo(p));
            });

        /// <summary>"/Name/Name/..." of the pages shown: the main page, its stack, the modals and the popups.</summary>
        internal string GetNavigationUriPath()
        {
            var nomes = new List<string>();
            var principal = Application.Current?.MainPage;
            foreach (var pagina in principal == null ? new Page[0] : new[] { principal }.Concat(principal.Navigation.ModalStack))
            {
                nomes.Add(Nome(pagina));
                if (pagina is NavigationPage nav)
                {
                    nomes.AddRange(nav.Navigation.NavigationStack.Select(Nome));
                }
            }
            nomes.AddRange(PopupNavigation.Instance.PopupStack.Select(Nome));
            return "/" + string.Join("/", nomes);
        }

        /// <summary>A pop the platform did itself (hardware back): the pages are told as Prism would.</summary>
        internal static void VoltaDoSistema(Page saiu)
        {
            if (_emNavegacao > 0)
            {
                return;
            }
            var p = new NavigationParameters { Modo = NavigationMode.Back };
            Acionar<INavigatedAware>(saiu, x => x.OnNavigatedFrom(p));
            Acionar<INavigatedAware>(Topo(), x => x.OnNavigatedTo(p));
        }

        private static async Task<INavigationResult> Executar(Func<Task> acao)
        {
            _emNavegacao++;
            try
            {
                await acao();
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
            finally
            {
                _emNavegacao--;
            }
        }

        /// <summary>Creates and places one page per segment, each from the one before; origem null: the first replaces MainPage.</summary>
        private async Task Empilhar(Page origem, List<string> segmentos, INavigationParameters parameters, bool? modal, bool animado)
        {
            var anterior = origem ?? Topo();
            for (var i = 0; i < segmentos.Count; i++)
            {
                var p = Parametros(segmentos[i], parameters, NavigationMode.New);
                if (i == 0 && anterior != null && !PodeNavegar(anterior, p))
                {
                    // The result carries an InvalidOperationException here, where Prism reports a
                    // NavigationException.
                    throw new InvalidOperationException("IConfirmNavigation.CanNavigate returned false.");
                }
                var pagina = CriarPagina(segmentos[i].Split('?')[0]);
                Acionar<IInitialize>(pagina, x => x.Initialize(p));
                await Colocar(i == 0 && origem == null ? null : anterior, pagina, modal, animado);
                if (!(anterior is NavigationPage))
                {
                    Acionar<INavigatedAware>(anterior, x => x.OnNavigatedFrom(p));
                }
                Acionar<INavigatedAware>(pagina, x => x.OnNavigatedTo(p));
                anterior = pagina;
            }
        }

        private async Task Colocar(Page lugar, Page pagina, bool? modal, bool animado)
        {
            if (pagina is PopupPage popup)
            {
                await PopupNavigation.Instance.PushAsync(popup, animado);
                return;
            }
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAllAsync(animado);
            }
            if (lugar is PopupPage)
            {
                lugar = Page is PopupPage || Page == null ? Topo() : Atual(Page);
            }
            if (lugar == null)
            {
                var app = Application.Current;
                while (app.MainPage?.Navigation.ModalStack.Count > 0)
                {
                    await app.MainPage.Navigation.PopModalAsync(false);
                }
                app.MainPage = pagina;
            }
            else if (lugar is NavigationPage vazia && vazia.CurrentPage == null)
            {
                await vazia.PushAsync(pagina, false);
            }
            else if (modal != true && lugar.Parent is NavigationPage nav)
            {
                await nav.PushAsync(pagina, animado);
            }
            else
            {
                await lugar.Navigation.PushModalAsync(pagina, animado);
            }
        }

        /// <summary>Goes back <paramref name="quantas"/> pages: the top popup, a page of a NavigationPage or a modal.</summary>
        private async Task Voltar(int quantas, NavigationParameters p, bool? modal, bool animado, bool avisar)
        {
            var atual = Origem();
            if (atual is PopupPage popup && PopupNavigation.Instance.PopupStack.Contains(popup))
            {
                await PopupNavigation.Instance.RemovePageAsync(popup, animado);
            }
            else
            {
                if (!PodeNavegar(atual, p))
                {
                    throw new InvalidOperationException("IConfirmNavigation.CanNavigate returned false.");
                }
                var nav = atual?.Parent as NavigationPage;
                var pilha = nav?.Navigation.NavigationStack;
                var modais = Application.Current.MainPage?.Navigation.ModalStack;
                if (modal ?? (pilha == null || pilha.Count == 1))
                {
                    if (modais == null || !modais.Contains(nav ?? atual))
                    {
                        throw new InvalidOperationException("The page was not pushed modally.");
                    }
                    await Application.Current.MainPage.Navigation.PopModalAsync(animado);
                }
                else
                {
                    if (pilha == null || pilha.Count <= quantas)
                    {
                        throw new InvalidOperationException("There is no page to go back to.");
                    }
                    foreach (var abaixo in pilha.Skip(pilha.Count - quantas).Take(quantas - 1).ToList())
                    {
                        nav.Navigation.RemovePage(abaixo);
                    }
                    await nav.PopAsync(animado);
                }
            }
            if (avisar)
            {
                Acionar<INavigatedAware>(atual, x => x.OnNavigatedFrom(p));
                Acionar<INavigatedAware>(Topo(), x => x.OnNavigatedTo(p));
            }
        }

        /// <summary>Builds the registered page, its own navigation service and its ViewModel.</summary>
        private Page CriarPagina(string nome)
        {
            if (!_conteiner.Paginas.TryGetValue(nome, out var registro))
            {
                throw new KeyNotFoundException($"No page is registered for navigation under the name '{nome}'.");
            }
            var pagina = (Page)_conteiner.Resolve(registro.Vista);
            var servico = new PageNavigationService(_conteiner) { Page = pagina };
            _servicos.Add(pagina, servico);
            // A page registered without a ViewModel keeps whatever BindingContext it set itself,
            // since no ViewModel is autowired by naming convention as Prism's ViewModelLocator
            // does.
            if (registro.Modelo != null)
            {
                pagina.BindingContext = _conteiner.Resolve(registro.Modelo, new Dictionary<Type, object> { { typeof(INavigationService), servico } });
            }
            pagina.Appearing += (s, e) => Acionar<IPageLifecycleAware>(pagina, x => x.OnAppearing());
            pagina.Disappearing += (s, e) => Acionar<IPageLifecycleAware>(pagina, x => x.OnDisappearing());
            if (pagina is NavigationPage navegacao)
            {
                navegacao.Popped += (s, e) => VoltaDoSistema(e.Page);
            }
            return pagina;
        }

        private string Nome(Page pagina) =>
            _conteiner.Paginas.FirstOrDefault(x => x.Value.Vista == pagina.GetType()).Key ?? pagina.GetType().Name;

        private static NavigationParameters Parametros(string segmento, INavigationParameters dados, NavigationMode modo)
        {
            var consulta = segmento?.IndexOf('?') ?? -1;
            var p = segmento == null && dados is NavigationParameters proprios
                ? proprios
                : new NavigationParameters(consulta < 0 ? null : segmento.Substring(consulta + 1));
            if (!ReferenceEquals(p, dados) && dados != null)
            {
                foreach (var par in dados)
                {
                    p.Add(par.Key, par.Value);
                }
            }
            p.Modo = modo;
            return p;
        }

        /// <summary>The page this service navigates from: the top popup if any, else its own page.</summary>
        private Page Origem()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            return popups.Count > 0 ? popups[popups.Count - 1] : Page == null ? Topo() : Atual(Page);
        }

        /// <summary>The page on top: the last popup, else the current page of the last modal or of MainPage.</summary>
        private static Page Topo()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            var principal = Application.Current?.MainPage;
            var modais = principal?.Navigation.ModalStack;
            return popups.Count > 0 ? popups[popups.Count - 1] : Atual(modais?.Count > 0 ? modais[modais.Count - 1] : principal);
        }

        private static Page Atual(Page pagina)
        {
            while (pagina is NavigationPage nav && nav.CurrentPage != null)
            {
                pagina = nav.CurrentPage;
            }
            return pagina;
        }

        private static bool PodeNavegar(Page pagina, INavigationParameters p)
        {
            var pode = true;
            Acionar<IConfirmNavigation>(pagina, x => pode &= x.CanNavigate(p));
            return pode;
        }

        /// <summary>Calls the page and its ViewModel when they implement T.</summary>
        private static void Acionar<T>(Page pagina, Action<T> acao) where T : class
        {
            pagina = Atual(pagina);
            if (pagina is T vista)
            {
                acao(vista);
            }
            if (pagina?.BindingContext is T modelo && !ReferenceEquals(modelo, pagina))
            {
                acao(modelo);
            }
        }
    }

    public static class INavigationServiceExtensions
    {
        public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            Servico(navigationService).NavigateAsync(name, parameters, useModalNavigation, animated);

        public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            Servico(navigationService).NavigateAsync(uri.OriginalString, parameters, useModalNavigation, animated);

        public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, string name, params (string Key, object Value)[] parameters)
        {
            var p = new NavigationParameters();
            foreach (var (chave, valor) in parameters)
            {
                p.Add(chave, valor);
            }
            return Servico(navigationService).NavigateAsync(name, p, null, true);
        }

        public static Task<INavigationResult> GoBackAsync(this INavigationService navigationService, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            Servico(navigationService).GoBackAsync(parameters, useModalNavigation, animated);

        /// <summary>Prism.Plugin.Popups: pops every popup page.</summary>
        public static Task<INavigationResult> ClearPopupStackAsync(this INavigationService navigationService, INavigationParameters parameters = null, bool animated = true) =>
            Servico(navigationService).ClearPopupStackAsync(parameters, animated);

        public static string GetNavigationUriPath(this INavigationService navigationService) =>
            Servico(navigationService).GetNavigationUriPath();

        /// <summary>How the page was reached; only parameters passed by navigation carry it.</summary>
        public static NavigationMode GetNavigationMode(this INavigationParameters parameters) =>
            (parameters as NavigationParameters)?.Modo ?? throw new ArgumentNullException(nameof(parameters), "The parameters carry no NavigationMode.");

        private static PageNavigationService Servico(INavigationService servico) =>
            servico as PageNavigationService ?? throw new ArgumentException("Not a navigation service of this application.");
    }
}
