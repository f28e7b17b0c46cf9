/*
 * Builds the payment-methods page in code: a four-column grid inside a frame inside a scroll view,
 * holding a logo header, three benefit icons, an applications list bound to AplicacoesPagSeguro,
 * and action buttons. Visibility and commands all come from bindings on the page's binding
 * context. InitializeComponent registers the page in its name scope, fills the resource dictionary
 * from the static style helpers, then assembles the grid. The grid style's trigger swaps in a
 * different set of row heights when VisibleFields is true.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using SyraBex.Converters;

namespace SyraBex.Views
{
    public partial class ViewPagSeguro : BaseContentPage
    {
        /// <summary>
        /// Set to this page during InitializeComponent and registered under the same name in the
        /// name scope.
        /// </summary>
        private BaseContentPage ViewPagSeguroAuth;

        /// <summary>
        /// Colors shared by the layout code and the static helpers below.
        /// </summary>
        private static readonly Color IconColor = Color.FromHex("#A8DCDA");
        private static readonly Color SeparatorColor = Color.FromHex("#EDEFF8");
        private static readonly Color WarningColor = Color.FromHex("#FF4D4D");
        private static readonly Color DescriptionColor = Color.FromHex("#666666");
        private static readonly Color UnselectedColor = Color.FromHex("#AAAAAA");

        /// <summary>
        /// Column stars 0.33, 0.165, 0.165 and 0.33 sum to 0.99, so the middle pair spanned
        /// together gives about a third, matching the outer columns. Rows 1, 5 and 8 are 1-unit
        /// separator rows. Row 9 takes the remaining height, while row 10 is 0 high and hides the
        /// remove-account button unless the style trigger replaces the rows.
        /// </summary>
        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("ViewPagSeguroAuth", this);
            if (StyleId == null)
                StyleId = "ViewPagSeguroAuth";
            ViewPagSeguroAuth = this;

            Resources = new ResourceDictionary
            {
                { "BoolToColor", new BoolToColorConverter() },
                { "MainGrid", CreateMainGridStyle() },
                { "LabelUnselected", CreateSelectableLabelStyle(Color.Black) },
                { "LabelDescricao", CreateSelectableLabelStyle(DescriptionColor) }
            };

            Title = "Meios de Pagamento";
            SetDynamicResource(BackgroundColorProperty, "CorBackground");

            var mainGrid = new Grid
            {
                Style = (Style)Resources["MainGrid"],
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.Transparent
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.33, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.165, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.165, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.33, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 0 });

            var logo = new CachedImage
            {
                DownsampleToViewSize = true,
                HeightRequest = 50,
                Margin = new Thickness(0, 0, 25, 0),
                Source = "PagSeguroNovo.png",
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(logo, 0);
            Grid.SetColumn(logo, 0);
            Grid.SetColumnSpan(logo, 3);
            mainGrid.Children.Add(logo);

            var logoSeparator = new BoxView
            {
                BackgroundColor = SeparatorColor,
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 0)
            };
            Grid.SetRow(logoSeparator, 0);
            Grid.SetColumn(logoSeparator, 2);
            mainGrid.Children.Add(logoSeparator);

            var secureText = new FormattedString();
            secureText.Spans.Add(new Span
            {
                Text = "\uF023",
                TextColor = IconColor,
                FontFamily = "FontAwesomeSolid",
                FontSize = 12
            });
            var secureSpan = new Span
            {
                Text = "  100% Seguro",
                TextColor = DescriptionColor,
                FontSize = 10
            };
            secureSpan.SetValue(Grid.RowProperty, 0);
            secureSpan.SetValue(Grid.ColumnProperty, 4);
            secureText.Spans.Add(secureSpan);
            var secureLabel = new Label
            {
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = secureText
            };
            Grid.SetRow(secureLabel, 0);
            Grid.SetColumn(secureLabel, 3);
            Grid.SetColumnSpan(secureLabel, 1);
            mainGrid.Children.Add(secureLabel);

            mainGrid.Children.Add(CreateSeparator(1));

            var specialFeeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Text = "Taxa Especial",
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(specialFeeLabel, 2);
            Grid.SetColumnSpan(specialFeeLabel, 4);
            mainGrid.Children.Add(specialFeeLabel);

            var cardIcon = CreateIconLabel("\uF09D");
            cardIcon.HorizontalOptions = LayoutOptions.CenterAndExpand;
            cardIcon.VerticalTextAlignment = TextAlignment.End;
            Grid.SetRow(cardIcon, 3);
            Grid.SetColumn(cardIcon, 0);
            mainGrid.Children.Add(cardIcon);

            var cardLabel = CreateBenefitLabel("Taxa do cartão");
            Grid.SetRow(cardLabel, 4);
            Grid.SetColumn(cardLabel, 0);
            mainGrid.Children.Add(cardLabel);

            var antifraudIcon = CreateIconLabel("\uF3ED");
            antifraudIcon.HorizontalTextAlignment = TextAlignment.Center;
            antifraudIcon.VerticalTextAlignment = TextAlignment.End;
            Grid.SetRow(antifraudIcon, 3);
            Grid.SetColumn(antifraudIcon, 1);
            Grid.SetColumnSpan(antifraudIcon, 2);
            mainGrid.Children.Add(antifraudIcon);

            var antifraudLabel = CreateBenefitLabel("Antifraude");
            Grid.SetRow(antifraudLabel, 4);
            Grid.SetColumn(antifraudLabel, 1);
            Grid.SetColumnSpan(antifraudLabel, 2);
            mainGrid.Children.Add(antifraudLabel);

            var appIcon = CreateIconLabel("\uF0A4");
            appIcon.HorizontalOptions = LayoutOptions.Center;
            appIcon.VerticalTextAlignment = TextAlignment.End;
            Grid.SetRow(appIcon, 3);
            Grid.SetColumn(appIcon, 3);
            mainGrid.Children.Add(appIcon);

            var appLabel = CreateBenefitLabel("Uso do aplicativo");
            appLabel.MaxLines = 2;
            Grid.SetRow(appLabel, 4);
            Grid.SetColumn(appLabel, 3);
            mainGrid.Children.Add(appLabel);

            mainGrid.Children.Add(CreateSeparator(5));

            var chooseFeeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Text = "Escolha sua taxa de recebimento",
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 10, 0, 10)
            };
            Grid.SetRow(chooseFeeLabel, 6);
            Grid.SetColumnSpan(chooseFeeLabel, 4);
            mainGrid.Children.Add(chooseFeeLabel);

            var emptyText = new FormattedString();
            emptyText.Spans.Add(new Span
            {
                Text = "Não há aplicações disponíveis neste momento\r\n\r\n",
                TextColor = WarningColor,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            });
            emptyText.Spans.Add(new Span
            {
                Text = "Isto pode ser um problema ao recuperar os dados\r\n",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            });
            emptyText.Spans.Add(new Span
            {
                Text = "ou não há aplicações disponíveis para o seu aplicativo",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            });
            var emptyLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 10, 0, 10),
                FormattedText = emptyText
            };
            var hasApplicationsTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("ContemAplicacoes"),
                Value = "True"
            };
            hasApplicationsTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
            emptyLabel.Triggers.Add(hasApplicationsTrigger);
            Grid.SetRow(emptyLabel, 7);
            Grid.SetColumnSpan(emptyLabel, 4);
            mainGrid.Children.Add(emptyLabel);

            var aplicacoesLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };
            Grid.SetRow(aplicacoesLayout, 7);
            Grid.SetColumnSpan(aplicacoesLayout, 4);
            aplicacoesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("AplicacoesPagSeguro"));
            aplicacoesLayout.SetBinding(IsVisibleProperty, new Binding("ContemAplicacoes"));

            var scrollView = new ScrollView { Padding = new Thickness(10) };
            var frame = new Frame
            {
                Padding = new Thickness(10, 20, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 10,
                HasShadow = false
            };

            var templateLoader = new ItemTemplateLoader { root = this };
            var itemTemplate = new DataTemplate(templateLoader.LoadDataTemplate);
            templateLoader.parentValues = new object[] { itemTemplate, aplicacoesLayout, mainGrid, frame, scrollView, this };
            BindableLayout.SetItemTemplate(aplicacoesLayout, itemTemplate);
            mainGrid.Children.Add(aplicacoesLayout);

            mainGrid.Children.Add(CreateSeparator(8));

            var settingsButton = new Button();
            Grid.SetRow(settingsButton, 9);
            Grid.SetColumnSpan(settingsButton, 4);
            settingsButton.SetBinding(IsVisibleProperty, new Binding("BotaoConfiguracoesVisible"));
            settingsButton.VerticalOptions = LayoutOptions.End;
            settingsButton.Style = (Style)Application.Current.Resources["DestaqueButtonMultiPagamento"];
            settingsButton.SetBinding(Button.CommandProperty, new Binding("ShowPagSeguroSettingsCommand"));
            settingsButton.Margin = new Thickness(0, 10, 0, 0);
            settingsButton.CornerRadius = 20;
            settingsButton.Text = "CONFIGURAÇÕES DO PARCELAMENTO";
            mainGrid.Children.Add(settingsButton);

            var removeAccountButton = new Button();
            Grid.SetRow(removeAccountButton, 10);
            Grid.SetColumnSpan(removeAccountButton, 4);
            removeAccountButton.SetBinding(IsVisibleProperty, new Binding("VisibleFields"));
            removeAccountButton.VerticalOptions = LayoutOptions.Start;
            removeAccountButton.Style = (Style)Application.Current.Resources["DestaqueButtonMultiPagamento"];
            removeAccountButton.SetBinding(Button.CommandProperty, new Binding("RemoverContaCommand"));
            removeAccountButton.Margin = new Thickness(0, 0, 0, 20);
            removeAccountButton.CornerRadius = 20;
            removeAccountButton.Text = "REMOVER CONTA";
            removeAccountButton.BackgroundColor = Color.Transparent;
            removeAccountButton.TextColor = WarningColor;
            mainGrid.Children.Add(removeAccountButton);

            var authorizeButton = new Button();
            Grid.SetRow(authorizeButton, 9);
            Grid.SetColumnSpan(authorizeButton, 4);
            authorizeButton.SetBinding(IsVisibleProperty, new Binding("VisibleButtons"));
            authorizeButton.VerticalOptions = LayoutOptions.Center;
            authorizeButton.Style = (Style)Application.Current.Resources["DestaqueButtonMultiPagamento"];
            authorizeButton.SetBinding(Button.CommandProperty, new Binding("EmailAuthorizationCommand"));
            authorizeButton.Margin = new Thickness(0);
            authorizeButton.CornerRadius = 20;
            authorizeButton.Text = "Autorizar";
            authorizeButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            authorizeButton.FontSize = 16;
            mainGrid.Children.Add(authorizeButton);

            frame.Content = mainGrid;
            scrollView.Content = frame;
            Content = scrollView;
        }

        /// <summary>
        /// Zero margin, padding and column spacing, 10 units between rows.
        /// </summary>
        private static Style CreateMainGridStyle()
        {
            var visibleFieldsTrigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("VisibleFields"),
                Value = "True"
            };
            // When VisibleFields is true, rows 9 and 10 become Auto, so the remove-account button
            // in row 10 gets height.
            visibleFieldsTrigger.Setters.Add(new Setter
            {
                Property = Grid.RowDefinitionsProperty,
                Value = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            });

            var style = new Style(typeof(Grid));
            style.Triggers.Add(visibleFieldsTrigger);
            style.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            style.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0, 0, 0, 0) });
            style.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d });
            style.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 10d });
            return style;
        }

        /// <summary>
        /// Labels use textColor by default and switch to the gray unselected color while the bound
        /// Selected value matches "false".
        /// </summary>
        private static Style CreateSelectableLabelStyle(Color textColor)
        {
            var unselectedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Selected"),
                Value = "false"
            };
            unselectedTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = UnselectedColor });

            var style = new Style(typeof(Label));
            style.Triggers.Add(unselectedTrigger);
            style.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = textColor });
            return style;
        }

        /// <summary>
        /// Spans all four columns; the -20 horizontal margin draws the line past the grid's edges
        /// into the surrounding padding.
        /// </summary>
        private static BoxView CreateSeparator(int row)
        {
            var separator = new BoxView
            {
                Margin = new Thickness(-20, 0, -20, 0),
                BackgroundColor = SeparatorColor,
                HeightRequest = 1
            };
            Grid.SetRow(separator, row);
            Grid.SetColumnSpan(separator, 4);
            return separator;
        }

        /// <summary>
        /// Glyph shown in the FontAwesomeSolid family at size 16 in the icon color.
        /// </summary>
        private static Label CreateIconLabel(string icon)
        {
            return new Label
            {
                Margin = new Thickness(0, 0, 0, 0),
                Text = icon,
                TextColor = IconColor,
                FontFamily = "FontAwesomeSolid",
                FontSize = 16
            };
        }

        private static Label CreateBenefitLabel(string text)
        {
            // The -8 top margin pulls each caption up toward its icon in the row above, offsetting
            // part of the 10-unit row spacing.
            return new Label
            {
                Margin = new Thickness(0, -8, 0, 0),
                Text = text,
                TextColor = Color.Black,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
        }
    }
}
