// Stand-in for Prism 8 (Prism.Forms + Prism.Plugin.Popups, not served here): alerts and action sheets shown
// through the page on top, and dialogs (a registered view with its IDialogAware ViewModel) shown as popup pages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Ioc;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);

        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);

        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    public class PageDialogService : IPageDialogService
    {
        public Task DisplayAlertAsync(string title, string message, string cancelButton) =>
            PaginaNoTopo().DisplayAlert(title, message, cancelButton);

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton) =>
            PaginaNoTopo().DisplayAlert(title, message, acceptButton, cancelButton);

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons) =>
            PaginaNoTopo().DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);

        /// <summary>The last popup, else the last modal, else MainPage.</summary>
        private static Page PaginaNoTopo()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            var principal = Application.Current.MainPage;
            return popups.Count > 0 ? popups[popups.Count - 1] : principal.Navigation.ModalStack.LastOrDefault() ?? principal;
        }
    }
}

namespace Prism.Services.Dialogs
{
    public interface IDialogService
    {
        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);
    }

    public interface IDialogAware
    {
        bool CanCloseDialog();

        void OnDialogClosed();

        void OnDialogOpened(IDialogParameters parameters);

        event Action<IDialogParameters> RequestClose;
    }

    public interface IDialogResult
    {
        Exception Exception { get; }

        IDialogParameters Parameters { get; }
    }

    /// <summary>Layout hints the dialog views set on their root; the text screen has no layout to apply them to.</summary>
    public static class DialogLayout
    {
        /// <summary>
        /// These layout hints are only stored and read here: PopupDialogService never applies the
        /// width, height, mask or background-tap settings to the popup, whereas the Prism popup
        /// plugin sizes and masks the dialog from them.
        /// </summary>
        public static readonly BindableProperty RelativeWidthRequestProperty =
            BindableProperty.CreateAttached("RelativeWidthRequest", typeof(double?), typeof(DialogLayout), null);

        public static readonly BindableProperty RelativeHeightRequestProperty =
            BindableProperty.CreateAttached("RelativeHeightRequest", typeof(double?), typeof(DialogLayout), null);

        public static readonly BindableProperty CloseOnBackgroundTappedProperty =
            BindableProperty.CreateAttached("CloseOnBackgroundTapped", typeof(bool?), typeof(DialogLayout), null);

        public static readonly BindableProperty UseMaskProperty =
            BindableProperty.CreateAttached("UseMask", typeof(bool?), typeof(DialogLayout), null);

        public static double? GetRelativeWidthRequest(BindableObject view) => (double?)view.GetValue(RelativeWidthRequestProperty);

        public static double? GetRelativeHeightRequest(BindableObject view) => (double?)view.GetValue(RelativeHeightRequestProperty);

        public static bool? GetCloseOnBackgroundTapped(BindableObject view) => (bool?)view.GetValue(CloseOnBackgroundTappedProperty);

        public static bool? GetUseMask(BindableObject view) => (bool?)view.GetValue(UseMaskProperty);
    }

    internal class DialogResult : IDialogResult
    {
        public Exception Exception { get; set; }

        public IDialogParameters Parameters { get; set; }
    }
}

namespace Prism.Services.Dialogs.Popups
{
    /// <summary>
    /// Prism.Plugin.Popups: shows a registered dialog view inside a popup page. The ViewModel closes it
    /// through RequestClose; the callback then gets the parameters it closed with.
    /// </summary>
    public class PopupDialogService : IDialogService
    {
        private readonly Conteiner _conteiner;

        public PopupDialogService(IContainerProvider containerProvider)
        {
            _conteiner = (Conteiner)containerProvider;
        }

        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback)
        {
            try
            {
                if (!_conteiner.Dialogos.TryGetValue(name, out var registro))
                {
                    throw new KeyNotFoundException($"No dialog is registered under the name '{name}'.");
                }
                var vista = (View)_conteiner.Resolve(registro.Vista);
                var modelo = (IDialogAware)_conteiner.Resolve(registro.Modelo);
                vista.BindingContext = modelo;
                var pagina = new PaginaDialogo(vista, modelo, callback);
                modelo.OnDialogOpened(parameters ?? new DialogParameters());
                PopupNavigation.Instance.PushAsync(pagina);
            }
            catch (Exception ex)
            {
                callback?.Invoke(new DialogResult { Exception = ex, Parameters = new DialogParameters() });
            }
        }

        private class PaginaDialogo : PopupPage
        {
            private readonly IDialogAware _modelo;
            private readonly Action<IDialogResult> _callback;

            public PaginaDialogo(View vista, IDialogAware modelo, Action<IDialogResult> callback)
            {
                _modelo = modelo;
                _callback = callback;
                Content = vista;
                modelo.RequestClose += Fechar;
            }

            private void Fechar(IDialogParameters parameters)
            {
                if (!_modelo.CanCloseDialog())
                {
                    return;
                }
                _modelo.RequestClose -= Fechar;
                if (PopupNavigation.Instance.PopupStack.Contains(this))
                {
                    PopupNavigation.Instance.RemovePageAsync(this);
                }
                _modelo.OnDialogClosed();
                _callback?.Invoke(new DialogResult { Parameters = parameters ?? new DialogParameters() });
            }

            protected override bool OnBackButtonPressed()
            {
                Fechar(null);
                return true;
            }
        }
    }
}
