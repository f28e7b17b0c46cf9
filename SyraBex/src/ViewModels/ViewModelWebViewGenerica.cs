/*
 * Shows a block of HTML passed as the "content" navigation parameter. Initialize turns it into an
 * HtmlWebViewSource with href attributes stripped and a 16px font size. It estimates a display
 * height from the text length and sizes Dimensions from the main page. Both RetornaWebView and
 * HeightWebViewContent apply the same href-stripping regex, so the height estimate is based on the
 * HTML that is actually shown.
 */
using System;
using Xamarin.Forms;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.Models;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelWebViewGenerica : BaseViewModel
    {
        private HtmlWebViewSource _webViewContent;

        public HtmlWebViewSource WebViewContent
        {
            get { return _webViewContent; }
            set
            {
                if (object.Equals(_webViewContent, value))
                    return;
                _webViewContent = value;
                OnPropertyChanged("WebViewContent");
            }
        }

        private int _heightWebView;

        public int HeightWebView
        {
            get { return _heightWebView; }
            set
            {
                if (_heightWebView == value)
                    return;
                _heightWebView = value;
                OnPropertyChanged("HeightWebView");
            }
        }

        private DisplayDimensions _dimensions;

        public DisplayDimensions Dimensions
        {
            get { return _dimensions; }
            set
            {
                if (object.Equals(_dimensions, value))
                    return;
                _dimensions = value;
                OnPropertyChanged("Dimensions");
            }
        }

        public ViewModelWebViewGenerica(INavigationService navigationService, IPageDialogService alertService,
                    IDialogService dialogService,
                    IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
                    : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
        }


        public override void Initialize(INavigationParameters parameters)
        {
            // A missing "content" parameter gives null, which Regex.Replace rejects with
            // ArgumentNullException.
            WebViewContent = RetornaWebView(parameters.GetValue<string>("content"));
            HeightWebView = HeightWebViewContent(parameters.GetValue<string>("content"));

            Dimensions = new DisplayDimensions(
                Application.Current.MainPage.Width,
                Application.Current.MainPage.Height
            );

            // Reduces the height to 30% of the page height, then raises it to the estimated
            // content height if that is larger. For example, a page 800 high gives 240; with an
            // estimate of 300 the result is 300.
            Dimensions.Height = Dimensions.Height - Dimensions.Height * 0.7;
            if (Dimensions.Height < HeightWebView)
            {
                Dimensions.Height = HeightWebView;
            }
        }

        public HtmlWebViewSource RetornaWebView(string htmlContent)
        {
            HtmlWebViewSource webViewSource = new HtmlWebViewSource();
            // Removes each href attribute, whether its value is quoted or a bare run of non-space
            // characters, so the links no longer point anywhere.
            string html = System.Text.RegularExpressions.Regex.Replace(htmlContent, "href\\s*=\\s*(?:[\"'](?<1>[^\"']*)[\"']|(?<1>\\S+))", "");

            // The style block is appended after the content, so it applies to the whole body.
            webViewSource.Html = html + "<style> body { font-size: 16px; } </style>";

            return webViewSource;
        }

        public int HeightWebViewContent(string htmlContent)
        {
            string html = System.Text.RegularExpressions.Regex.Replace(htmlContent, "href\\s*=\\s*(?:[\"'](?<1>[^\"']*)[\"']|(?<1>\\S+))", "");

            // Allows 25 units per full 40 characters of stripped HTML, with a minimum of one step.
            // For example, length 100 gives 2 × 25 = 50, and length 30 gives 0, raised to 1, so
            // 25.
            int heightAux =  html.Length / 40;
            if (heightAux == 0) { heightAux = 1; }
            return heightAux * 25;
        }

    }
}
