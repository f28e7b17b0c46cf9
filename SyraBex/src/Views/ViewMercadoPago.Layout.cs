/*
 * Builds the Mercado Pago page in code, with visibility and state driven by bindings to
 * IsConfigured, CanConfigure, IsBusy and ErrorMessage.
 */
namespace SyraBex.Views
{
    using FFImageLoading.Forms;
    using Xamarin.Forms;
    using XF.Material.Forms.UI;
    using SyraBex.Converters;
    using ImageSourceConverter = Xamarin.Forms.ImageSourceConverter;


    public partial class ViewMercadoPago : SyraBex.Views.BaseContentPage
    {
        private StackLayout StackButtons;
        private ActivityIndicator ActivityIndicatorMercadoPago;

        /// <summary>
        /// Both button styles derive from the application resource DestaqueButtonMultiPagamento.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;

            var stringEmptyToBoolConverter = new StringEmptyToBoolConverter();
            var colorPrimary = Color.FromHex("#28316B");
            var colorSecondary = Color.FromHex("#50B4E9");
            var separatorColor = Color.FromHex("#EDEFF8");
            var grayLabelColor = Color.FromHex("#666666");

            resources.Add("StringEmptyToBoolConverter", stringEmptyToBoolConverter);
            resources.Add("MercadoPagoColorPrimary", colorPrimary);
            resources.Add("MercadoPagoColorSecondary", colorSecondary);
            resources.Add("MercadoPagoSeparatorColor", separatorColor);
            resources.Add("GrayLabelColor", grayLabelColor);

            var scrollStyle = new Style(typeof(ScrollView))
            {
                Setters =
                {
                    new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(10d) }
                }
            };
            resources.Add("ScrollStyle", scrollStyle);

            var baseCardStyle = new Style(typeof(MaterialCard))
            {
                Setters =
                {
                    new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0d) },
                    new Setter { Property = Frame.CornerRadiusProperty, Value = 5f },
                    new Setter { Property = Frame.HasShadowProperty, Value = true },
                    new Setter { Property = MaterialCard.ElevationProperty, Value = 2d },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White }
                }
            };
            resources.Add("BaseCardStyle", baseCardStyle);

            var mainGridStyle = new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(12d) },
                    new Setter { Property = Grid.RowSpacingProperty, Value = 12d },
                    new Setter { Property = Grid.ColumnSpacingProperty, Value = 8d }
                }
            };
            resources.Add("MainGridStyle", mainGridStyle);

            var logoStyle = new Style(typeof(CachedImage))
            {
                Setters =
                {
                    new Setter { Property = CachedImage.DownsampleToViewSizeProperty, Value = true },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 60d },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = CachedImage.ErrorPlaceholderProperty, Value = new ImageSourceConverter().ConvertFromInvariantString("img_nao_disponivel.png") },
                    new Setter { Property = CachedImage.LoadingPlaceholderProperty, Value = new ImageSourceConverter().ConvertFromInvariantString("img_load_produto.png") }
                }
            };
            resources.Add("LogoMercadoPagoStyle", logoStyle);

            var verticalSeparatorStyle = new Style(typeof(BoxView))
            {
                Setters =
                {
                    new Setter { Property = BoxView.ColorProperty, Value = Color.FromHex("#EDEFF8") },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 1d },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand }
                }
            };
            resources.Add("MercadoPagoVerticalSeparatorStyle", verticalSeparatorStyle);

            var horizontalSeparatorStyle = new Style(typeof(BoxView))
            {
                Setters =
                {
                    new Setter { Property = BoxView.ColorProperty, Value = Color.FromHex("#EDEFF8") },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center }
                }
            };
            resources.Add("MercadoPagoHorizontalSeparatorStyle", horizontalSeparatorStyle);

            var baseLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#222222") }
                }
            };
            resources.Add("MercadoPagoBaseLabelStyle", baseLabelStyle);

            var labelStyle = new Style(typeof(Label))
            {
                BasedOn = baseLabelStyle,
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = grayLabelColor },
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) },
                    new Setter { Property = Label.FontFamilyProperty, Value = "RobotoRegular" }
                }
            };
            resources.Add("MercadoPagoLabelStyle", labelStyle);

            var boldLabelStyle = new Style(typeof(Label))
            {
                BasedOn = baseLabelStyle,
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) },
                    new Setter { Property = Label.FontFamilyProperty, Value = "RobotoMedium" }
                }
            };
            resources.Add("MercadoPagoBoldLabelStyle", boldLabelStyle);

            var iconStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) },
                    new Setter { Property = Label.FontFamilyProperty, Value = "FontAwesomeSolid" },
                    new Setter { Property = Label.TextColorProperty, Value = colorPrimary },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center }
                }
            };
            resources.Add("MercadoPagoIconStyle", iconStyle);

            var errorIconStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) },
                    new Setter { Property = Label.FontFamilyProperty, Value = "FontAwesomeLight" },
                    new Setter { Property = Label.TextColorProperty, Value = grayLabelColor },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center }
                }
            };
            resources.Add("MercadoPagoErrorIconStyle", errorIconStyle);

            var iconDescriptionStyle = new Style(typeof(Label))
            {
                BasedOn = boldLabelStyle,
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Caption, typeof(Label)) }
                }
            };
            resources.Add("MercadoPagoIconDescriptionStyle", iconDescriptionStyle);

            var highlightButtonStyle = (Style)Application.Current.Resources["DestaqueButtonMultiPagamento"];

            var configureButtonStyle = new Style(typeof(Button))
            {
                BasedOn = highlightButtonStyle,
                Setters =
                {
                    new Setter { Property = Button.CornerRadiusProperty, Value = 22 },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start },
                    new Setter { Property = Button.FontSizeProperty, Value = 16d },
                    new Setter { Property = Button.FontFamilyProperty, Value = "RobotoMedium" }
                }
            };
            resources.Add("MercadoPagoConfigureButtonStyle", configureButtonStyle);

            var removeAccountButtonStyle = new Style(typeof(Button))
            {
                BasedOn = highlightButtonStyle,
                Setters =
                {
                    new Setter { Property = Button.CornerRadiusProperty, Value = 22 },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start },
                    new Setter { Property = Button.FontSizeProperty, Value = 16d },
                    new Setter { Property = Button.FontFamilyProperty, Value = "RobotoMedium" },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#CCCCCC") },
                    new Setter { Property = Button.TextColorProperty, Value = Color.FromHex("#666666") }
                }
            };
            resources.Add("MercadoPagoRemoveAccountButtonStyle", removeAccountButtonStyle);

            Title = "Mercado Pago";
            SetDynamicResource(VisualElement.BackgroundColorProperty, "CorBackground");

            var mainGrid = new Grid
            {
                Style = mainGridStyle,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var logo = new CachedImage
            {
                Style = logoStyle,
                Source = new ImageSourceConverter().ConvertFromInvariantString("https://logodownload.org/wp-content/uploads/2019/06/mercado-pago-logo.png") as ImageSource
            };
            Grid.SetRow(logo, 0);
            Grid.SetColumn(logo, 0);
            mainGrid.Children.Add(logo);

            var verticalSeparator = new BoxView { Style = verticalSeparatorStyle };
            Grid.SetRow(verticalSeparator, 0);
            Grid.SetColumn(verticalSeparator, 1);
            mainGrid.Children.Add(verticalSeparator);

            var secureText = new FormattedString();
            secureText.Spans.Add(new Span { Text = "\uF023", TextColor = colorPrimary, FontFamily = "FontAwesomeSolid" });
            secureText.Spans.Add(new Span { Text = "  100% Seguro" });
            var secureLabel = new Label { Style = labelStyle, FormattedText = secureText };
            Grid.SetRow(secureLabel, 0);
            Grid.SetColumn(secureLabel, 2);
            mainGrid.Children.Add(secureLabel);

            var topSeparator = new BoxView { Style = horizontalSeparatorStyle };
            Grid.SetRow(topSeparator, 1);
            Grid.SetColumnSpan(topSeparator, 3);
            mainGrid.Children.Add(topSeparator);

            var advantagesLabel = new Label { Style = boldLabelStyle, Text = "Vantagens do Mercado Pago" };
            Grid.SetRow(advantagesLabel, 2);
            Grid.SetColumnSpan(advantagesLabel, 3);
            mainGrid.Children.Add(advantagesLabel);

            var advantagesGrid = new Grid
            {
                Margin = new Thickness(0d, 10d, 0d, 0d),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            Grid.SetRow(advantagesGrid, 3);
            Grid.SetColumnSpan(advantagesGrid, 3);

            var installmentsIcon = new Label
            {
                TextColor = colorPrimary,
                Style = baseLabelStyle,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "x R$"
            };
            Grid.SetRow(installmentsIcon, 0);
            Grid.SetColumn(installmentsIcon, 0);
            advantagesGrid.Children.Add(installmentsIcon);

            var installmentsLabel = new Label { Style = iconDescriptionStyle, Text = "Parcelamento" };
            Grid.SetRow(installmentsLabel, 1);
            Grid.SetColumn(installmentsLabel, 0);
            advantagesGrid.Children.Add(installmentsLabel);

            var antifraudIcon = new Label { Style = iconStyle, Text = "\uF3ED" };
            Grid.SetRow(antifraudIcon, 0);
            Grid.SetColumn(antifraudIcon, 1);
            advantagesGrid.Children.Add(antifraudIcon);

            var antifraudLabel = new Label { Style = iconDescriptionStyle, Text = "Antifraude" };
            Grid.SetRow(antifraudLabel, 1);
            Grid.SetColumn(antifraudLabel, 1);
            advantagesGrid.Children.Add(antifraudLabel);

            var advanceIcon = new Label { Style = iconStyle, Text = "\uF073" };
            Grid.SetRow(advanceIcon, 0);
            Grid.SetColumn(advanceIcon, 2);
            advantagesGrid.Children.Add(advanceIcon);

            var advanceLabel = new Label { Style = iconDescriptionStyle, Text = "Antecipado" };
            Grid.SetRow(advanceLabel, 1);
            Grid.SetColumn(advanceLabel, 2);
            advantagesGrid.Children.Add(advanceLabel);

            mainGrid.Children.Add(advantagesGrid);

            var bottomSeparator = new BoxView { Style = horizontalSeparatorStyle };
            Grid.SetRow(bottomSeparator, 4);
            Grid.SetColumnSpan(bottomSeparator, 3);
            mainGrid.Children.Add(bottomSeparator);

            var stackButtons = new StackLayout
            {
                Padding = new Thickness(0d, 20d),
                Spacing = 30d
            };
            Grid.SetRow(stackButtons, 5);
            Grid.SetColumnSpan(stackButtons, 3);

            var statusLabel = new Label
            {
                Style = baseLabelStyle,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "Clique no botão configurar para conectar sua conta Mercado Pago."
            };
            statusLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsConfigured"),
                Value = true,
                Setters =
                {
                    new Setter { Property = Label.TextProperty, Value = "Sua conta já está configurada !" }
                }
            });
            stackButtons.Children.Add(statusLabel);

            var configureButton = new Button { Style = configureButtonStyle, Text = "Configurar" };
            configureButton.SetBinding(Button.CommandProperty, "ConfigureMercadoPagoCommand");
            configureButton.Triggers.Add(new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsConfigured"),
                Value = true,
                Setters =
                {
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
                }
            });
            configureButton.Triggers.Add(new DataTrigger(typeof(Button))
            {
                Binding = new Binding("CanConfigure"),
                Value = false,
                Setters =
                {
                    new Setter { Property = VisualElement.IsEnabledProperty, Value = false },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#CCCCCC") },
                    new Setter { Property = Button.TextColorProperty, Value = Color.FromHex("#666666") }
                }
            });
            stackButtons.Children.Add(configureButton);

            var removeAccountButton = new Button();
            removeAccountButton.SetBinding(VisualElement.IsVisibleProperty, "IsConfigured");
            removeAccountButton.Style = removeAccountButtonStyle;
            removeAccountButton.SetBinding(Button.CommandProperty, "RemoveMercadoPagoAccountCommand");
            removeAccountButton.Text = "REMOVER CONTA";
            stackButtons.Children.Add(removeAccountButton);

            mainGrid.Children.Add(stackButtons);

            var activityIndicator = new ActivityIndicator
            {
                Opacity = 0d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 50d,
                WidthRequest = 50d,
                Color = colorPrimary
            };
            Grid.SetRow(activityIndicator, 5);
            Grid.SetColumnSpan(activityIndicator, 3);
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            mainGrid.Children.Add(activityIndicator);

            var errorStack = new StackLayout { IsVisible = false };
            Grid.SetRow(errorStack, 6);
            Grid.SetColumnSpan(errorStack, 3);
            errorStack.Triggers.Add(new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("ErrorMessage", converter: stringEmptyToBoolConverter),
                Value = false,
                Setters =
                {
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                }
            });

            var errorIcon = new Label { Style = errorIconStyle, Text = "\uF5B4" };
            errorStack.Children.Add(errorIcon);

            var errorText = new FormattedString();
            errorText.Spans.Add(new Span { Text = "Ops!\n" });
            var errorMessageSpan = new Span();
            errorMessageSpan.SetBinding(Span.TextProperty, "ErrorMessage");
            errorText.Spans.Add(errorMessageSpan);
            var errorLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Caption, typeof(Label)),
                Style = labelStyle,
                FormattedText = errorText
            };
            errorStack.Children.Add(errorLabel);

            mainGrid.Children.Add(errorStack);

            var card = new MaterialCard { Style = baseCardStyle, Content = mainGrid };
            var scroll = new ScrollView { Style = scrollStyle, Content = card };
            Content = scroll;

            StackButtons = stackButtons;
            ActivityIndicatorMercadoPago = activityIndicator;
        }
    }
}
