/*
 * Builds the freight-confirmation order page in code: local styles, a toolbar item and a five-row
 * grid whose views bind to the view model's order, products and commands.
 */
using PedidoEntities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Behaviors;
using SyraBex.Converters;
using SyraBex.CustomControls;
using SyraBex.Views.CustomViews;

namespace SyraBex.Views
{
    public partial class ViewPedidoAguardandoFrete : BaseContentPage
    {
        /// <summary>
        /// Reads an application-level resource by key; a missing key or a value of another type
        /// throws.
        /// </summary>
        private static T RecursoEstatico<T>(string chave) => (T)Application.Current.Resources[chave];

        /// <summary>
        /// Needs the application resources it reads, such as TextColorBase and ButtonAwesome, to
        /// exist before it is called.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "NivelAcessoToBoolConverter", new NivelAcessoToBoolConverter() },
                { "NullableToTransparentColorConverter", new NullableToTransparentColorConverter() }
            };

            var labelDetalhes = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = RecursoEstatico<object>("TextColorBase") },
                    new Setter { Property = Label.FontSizeProperty, Value = 14d },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold }
                }
            };
            Resources.Add("LabelDetalhes", labelDetalhes);
            Resources.Add("LabelDetalhesDados", new Style(typeof(Label))
            {
                BasedOn = labelDetalhes,
                Setters = { new Setter { Property = Label.FontSizeProperty, Value = 15d } }
            });
            Resources.Add("LabelDetalhesNome", new Style(typeof(Label))
            {
                BasedOn = labelDetalhes,
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#666666") } }
            });
            Resources.Add("ButtonQuantidade", new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter { Property = Button.FontSizeProperty, Value = 18d },
                    new Setter { Property = Button.FontFamilyProperty, Value = "FontAwesomeRegular" },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent },
                    new Setter { Property = Button.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("CorPrimaria") },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 30d },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 30d }
                }
            });

            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);
            SetBinding(TitleProperty, new Binding("MainObject.IdPedido", stringFormat: "Pedido #{0}"));
            SetDynamicResource(BackgroundColorProperty, "CorBackground");
            AutomationId = "ViewPedidoAguardandoFrete";
            Padding = new Thickness(0);

            var excluirRascunho = new ToolbarItem
            {
                IconImageSource = new FontImageSource
                {
                    FontFamily = "FontAwesomeSolid",
                    Size = 20,
                    Glyph = "\uF1F8"
                }
            };
            excluirRascunho.SetBinding(MenuItem.CommandProperty, "ExcluirRascunhoPedidoCommand");
            ToolbarItems.Add(excluirRascunho);

            var gridPrincipal = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            // Endereço e valor do frete
            var gridEndereco = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = Color.White,
                Padding = new Thickness(0),
                Margin = new Thickness(5, 5, 5, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var stackCep = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(5, 5, 0, 0)
            };
            Grid.SetRow(stackCep, 0);
            Grid.SetColumn(stackCep, 0);
            Grid.SetColumnSpan(stackCep, 3);
            stackCep.Children.Add(new Label
            {
                Text = "Endereço:",
                FontSize = 15,
                FontAttributes = FontAttributes.Bold,
                TextColor = RecursoEstatico<Color>("TextColorBase")
            });
            var labelCep = new Label
            {
                FontSize = 15,
                FontAttributes = FontAttributes.Bold
            };
            labelCep.SetBinding(Label.TextProperty, "MainObject.Cliente.CEP");
            labelCep.SetDynamicResource(Label.TextColorProperty, "CorPrimaria");
            var mascaraCep = new PhoneNumberMaskLabelBehavior();
            mascaraCep.SetValue(PhoneNumberMaskLabelBehavior.MaskProperty, "XXXXX-XXX");
            labelCep.Behaviors.Add(mascaraCep);
            stackCep.Children.Add(labelCep);
            gridEndereco.Children.Add(stackCep);

            var spanEndereco = new Span();
            spanEndereco.SetBinding(Span.TextProperty, "MainObject.Cliente.Endereco");
            var spanNumero = new Span();
            spanNumero.SetBinding(Span.TextProperty, "MainObject.Cliente.Numero");
            var spanComplemento = new Span();
            spanComplemento.SetBinding(Span.TextProperty, "MainObject.Cliente.Complemento");
            var labelEndereco = new Label
            {
                FontSize = 12,
                TextColor = RecursoEstatico<Color>("TextColorBase"),
                Margin = new Thickness(5, 0, 0, 0),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        spanEndereco,
                        new Span { Text = ", " },
                        spanNumero,
                        new Span { Text = ", " },
                        spanComplemento
                    }
                }
            };
            Grid.SetRow(labelEndereco, 1);
            Grid.SetColumn(labelEndereco, 0);
            Grid.SetColumnSpan(labelEndereco, 3);
            gridEndereco.Children.Add(labelEndereco);

            var spanCidade = new Span();
            spanCidade.SetBinding(Span.TextProperty, "MainObject.Cliente.Cidade");
            var spanEstado = new Span();
            spanEstado.SetBinding(Span.TextProperty, "MainObject.Cliente.Estado");
            var labelCidade = new Label
            {
                FontSize = 12,
                TextColor = RecursoEstatico<Color>("TextColorBase"),
                Margin = new Thickness(5, 0, 0, 5),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        spanCidade,
                        new Span { Text = " - " },
                        spanEstado
                    }
                }
            };
            Grid.SetRow(labelCidade, 2);
            Grid.SetColumn(labelCidade, 0);
            Grid.SetColumnSpan(labelCidade, 3);
            gridEndereco.Children.Add(labelCidade);

            var separadorEndereco = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = RecursoEstatico<Color>("BackgroundColorListas"),
                Margin = new Thickness(-5, 0, -5, 0)
            };
            Grid.SetRow(separadorEndereco, 3);
            Grid.SetColumn(separadorEndereco, 0);
            Grid.SetColumnSpan(separadorEndereco, 3);
            gridEndereco.Children.Add(separadorEndereco);

            var labelPerguntaFrete = new Label
            {
                Text = "Qual o valor do frete?",
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = RecursoEstatico<Color>("TextColorBase"),
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(5, 0, 0, 0)
            };
            Grid.SetRow(labelPerguntaFrete, 4);
            Grid.SetColumn(labelPerguntaFrete, 0);
            gridEndereco.Children.Add(labelPerguntaFrete);

            var botaoEditarFrete = new Button
            {
                Style = RecursoEstatico<Style>("ButtonAwesome"),
                TextColor = RecursoEstatico<Color>("CorPrimaria"),
                Padding = new Thickness(0),
                Text = "\uF303",
                IsVisible = false,
                FontSize = 15,
                Margin = new Thickness(0),
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.Center
            };
            botaoEditarFrete.SetBinding(Button.CommandProperty, "EntregarCommand");
            botaoEditarFrete.Triggers.Add(new DataTrigger(typeof(Button))
            {
                Binding = new Binding("MainObject.IdFrete"),
                Value = TipoFrete.Manual,
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            Grid.SetRow(botaoEditarFrete, 4);
            Grid.SetColumn(botaoEditarFrete, 1);
            gridEndereco.Children.Add(botaoEditarFrete);

            var labelValorFrete = new Label
            {
                Margin = new Thickness(10),
                FontSize = 16,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.End
            };
            labelValorFrete.SetBinding(Label.TextProperty, new Binding("MainObject.ValorEntrega", stringFormat: "R$ {0:N2}"));
            var toqueValorFrete = new TapGestureRecognizer();
            toqueValorFrete.SetBinding(TapGestureRecognizer.CommandProperty, "EntregarCommand");
            labelValorFrete.GestureRecognizers.Add(toqueValorFrete);
            Grid.SetRow(labelValorFrete, 4);
            Grid.SetColumn(labelValorFrete, 2);
            gridEndereco.Children.Add(labelValorFrete);

            var frameEndereco = new Frame
            {
                Margin = new Thickness(10, 10, 10, 0),
                HasShadow = false,
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 5,
                Content = gridEndereco
            };
            Grid.SetRow(frameEndereco, 0);
            gridPrincipal.Children.Add(frameEndereco);

            // Cliente
            var stackCliente = new StackLayout
            {
                Padding = new Thickness(10, 10, 0, 10),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var labelNomeCliente = new Label
            {
                TextColor = RecursoEstatico<Color>("TextColorBase"),
                FontAttributes = FontAttributes.Bold
            };
            labelNomeCliente.SetBinding(Label.TextProperty, "MainObject.Cliente.NomeCliente");
            stackCliente.Children.Add(labelNomeCliente);

            var stackTelefone = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var labelTelefone = new Label
            {
                TextColor = RecursoEstatico<Color>("TextColorBase"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold
            };
            labelTelefone.SetBinding(Label.TextProperty, "MainObject.Cliente.TelefoneCliente");
            var mascaraTelefone = new PhoneNumberMaskLabelBehavior();
            mascaraTelefone.SetValue(PhoneNumberMaskLabelBehavior.MaskProperty, "(XX) XXXXX-XXXX");
            labelTelefone.Behaviors.Add(mascaraTelefone);
            stackTelefone.Children.Add(labelTelefone);

            var botaoWhatsApp = new SyraBex.CustomControls.ImageButton();
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.TextProperty, "Chamar no WhatsApp");
            botaoWhatsApp.SetBinding(SyraBex.CustomControls.ImageButton.CommandProperty, "OpenWhatsAppCommand");
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.FontSizeProperty, 11d);
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.FontAttributesProperty, FontAttributes.Bold);
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.IconFontSizeProperty, 16d);
            botaoWhatsApp.TextColor = RecursoEstatico<Color>("BackgroundColorButtonDefault");
            botaoWhatsApp.IconColor = RecursoEstatico<Color>("BackgroundColorButtonDefault");
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.IconProperty, "\uF232");
            Grid.SetRowSpan(botaoWhatsApp, 2);
            botaoWhatsApp.VerticalOptions = LayoutOptions.Center;
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.ImagePositionProperty, ImagePosition.Right);
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.ImageAndTextGapProperty, ImageAndTextGap.Far);
            botaoWhatsApp.SetValue(SyraBex.CustomControls.ImageButton.IconFontFamilyProperty, "FontAwesomeBrands");
            botaoWhatsApp.Padding = new Thickness(0);
            stackTelefone.Children.Add(botaoWhatsApp);
            stackCliente.Children.Add(stackTelefone);

            var frameCliente = new Frame
            {
                Margin = new Thickness(10, 10, 10, 0),
                HasShadow = false,
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 5,
                Content = stackCliente
            };
            Grid.SetRow(frameCliente, 1);
            gridPrincipal.Children.Add(frameCliente);

            // Produtos
            var gridProdutos = new Grid();

            var listaProdutos = new CachedListView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                SeparatorColor = Color.Transparent,
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = Color.White,
                Margin = Device.RuntimePlatform == Device.iOS ? new Thickness(0, 5, 0, 5) : new Thickness(0),
                Footer = new CustomViewFooterFloatButton(),
                ItemTemplate = new DataTemplate(new ProdutoTemplate { root = this }.LoadDataTemplate)
            };
            listaProdutos.SetBinding(ListView.ItemsSourceProperty, "Produtos");
            gridProdutos.Children.Add(listaProdutos);

            var listaVazia = new ViewEmptyList
            {
                Style = RecursoEstatico<Style>("EmptyViewStyle")
            };
            listaVazia.SetValue(ViewEmptyList.ImageProperty, "\uF07A");
            listaVazia.SetValue(ViewEmptyList.ImageSizeProperty, 40d);
            listaVazia.SetValue(ViewEmptyList.TitleProperty, "Carrinho Vazio");
            listaVazia.VerticalOptions = LayoutOptions.Start;
            listaVazia.SubTitleFormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = "Clique no botão " },
                    new Span
                    {
                        Text = "\uF217\n",
                        TextColor = Color.FromHex("#009CDE"),
                        FontSize = 18,
                        FontFamily = "FontAwesomeSolid"
                    },
                    new Span { Text = "para inserir novos produtos" }
                }
            };
            gridProdutos.Children.Add(listaVazia);

            var botaoAdicionarProduto = new Button
            {
                Text = "\uF217",
                AutomationId = "btnAddProduto"
            };
            botaoAdicionarProduto.SetDynamicResource(StyleProperty, "FloatButton");
            botaoAdicionarProduto.SetBinding(Button.CommandProperty, "NovoItemPedidoCommand");
            gridProdutos.Children.Add(botaoAdicionarProduto);

            var frameProdutos = new Frame
            {
                Margin = new Thickness(10, 10, 10, 10),
                CornerRadius = 5,
                HasShadow = false,
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = gridProdutos
            };
            Grid.SetRow(frameProdutos, 2);
            gridPrincipal.Children.Add(frameProdutos);

            // Total
            var gridTotal = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = Color.White,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var separadorTotal = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.LightGray
            };
            Grid.SetRow(separadorTotal, 0);
            Grid.SetColumn(separadorTotal, 0);
            Grid.SetColumnSpan(separadorTotal, 3);
            gridTotal.Children.Add(separadorTotal);

            var labelTotal = new Label
            {
                Text = "Total:",
                Margin = new Thickness(10)
            };
            Grid.SetRow(labelTotal, 1);
            Grid.SetColumn(labelTotal, 0);
            gridTotal.Children.Add(labelTotal);

            var labelValorTotal = new Label
            {
                Margin = new Thickness(10),
                FontSize = 16,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.End
            };
            labelValorTotal.SetBinding(Label.TextProperty, new Binding("MainObject.Total", stringFormat: "R$ {0:N2}"));
            Grid.SetRow(labelValorTotal, 1);
            Grid.SetColumn(labelValorTotal, 2);
            gridTotal.Children.Add(labelValorTotal);

            Grid.SetRow(gridTotal, 3);
            gridPrincipal.Children.Add(gridTotal);

            var botaoConfirmarFrete = new Button
            {
                Text = "CONFIRMAR FRETE",
                Style = RecursoEstatico<Style>("DestaqueButtonInferiorActiveInactive"),
                Margin = new Thickness(0),
                AutomationId = "btnConcluirPedido"
            };
            botaoConfirmarFrete.SetBinding(Button.CommandProperty, "ConcluirPedidoCommand");
            Grid.SetRow(botaoConfirmarFrete, 4);
            gridPrincipal.Children.Add(botaoConfirmarFrete);

            Content = gridPrincipal;
        }
    }
}
