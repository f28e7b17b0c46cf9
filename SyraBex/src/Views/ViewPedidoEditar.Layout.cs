/*
 * Builds the order-edit page in code, wiring controls to view-model properties and commands.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Behaviors;
using SyraBex.Converters;
using SyraBex.CustomControls;

namespace SyraBex.Views
{
    public partial class ViewPedidoEditar : BaseContentPage
    {
        /// <summary>
        /// Fills a five-row grid: customer, cart, delivery, totals, then the conclude-order button.
        /// </summary>
        private void InitializeComponent()
        {
            var nullToBoolConverter = new NullToBoolConverter();

            var buttonEntregaStyle = new Style(typeof(SyraBex.CustomControls.ImageButton))
            {
                Setters =
                {
                    new Setter { Property = SyraBex.CustomControls.ImageButton.IconFontFamilyProperty, Value = "FontAwesomeSolid" },
                    new Setter { Property = SyraBex.CustomControls.ImageButton.IconFontSizeProperty, Value = 17d },
                    new Setter { Property = SyraBex.CustomControls.ImageButton.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = SyraBex.CustomControls.ImageButton.FontSizeProperty, Value = 16d },
                    new Setter { Property = SyraBex.CustomControls.ImageButton.ImageAndTextGapProperty, Value = ImageAndTextGap.Near },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 10, 0, 0) },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center }
                },
                Triggers =
                {
                    new Trigger(typeof(SyraBex.CustomControls.ImageButton))
                    {
                        Property = SyraBex.CustomControls.ImageButton.IsToggledProperty,
                        Value = true,
                        Setters =
                        {
                            new Setter { Property = SyraBex.CustomControls.ImageButton.IconColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("CorPrimaria") },
                            new Setter { Property = SyraBex.CustomControls.ImageButton.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("CorPrimaria") }
                        }
                    }
                }
            };

            var entryValorStyle = new Style(typeof(NumberEntry))
            {
                Setters =
                {
                    new Setter { Property = NumberEntry.CurrencySimbolProperty, Value = "R$" },
                    new Setter { Property = NumberEntry.DecimalPlacesProperty, Value = 2 },
                    new Setter { Property = Entry.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = Entry.FontSizeProperty, Value = 15d }
                }
            };

            Resources = new ResourceDictionary
            {
                { "NivelAcessoToBoolConverter", new NivelAcessoToBoolConverter() },
                { "ButtonEntrega", buttonEntregaStyle },
                { "EntryValor", entryValorStyle },
                { "NullToBoolConverter", nullToBoolConverter }
            };

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            SetBinding(TitleProperty, new Binding("Title"));
            this.SetDynamicResource(BackgroundColorProperty, "CorBackground");
            AutomationId = "ViewPedidoCadastro";
            Padding = new Thickness(0);

            var excluirRascunhoItem = new ToolbarItem
            {
                IconImageSource = new FontImageSource
                {
                    FontFamily = "FontAwesomeRegular",
                    Size = 20,
                    Glyph = "\uF1F8"
                }
            };
            excluirRascunhoItem.SetBinding(MenuItem.CommandProperty, new Binding("ExcluirRascunhoPedidoCommand"));
            ToolbarItems.Add(excluirRascunhoItem);

            var mainGrid = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            // Cliente
            var clienteEntry = new ExtendedEntry
            {
                Style = (Style)Application.Current.Resources["EntryCadastroPadrao"],
                Placeholder = "Nome do cliente",
                AutomationId = "txtNome",
                Triggers =
                {
                    new DataTrigger(typeof(ExtendedEntry))
                    {
                        Binding = new Binding("HasCustomer"),
                        Value = true,
                        Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
                    }
                }
            };
            clienteEntry.SetBinding(Entry.TextProperty, new Binding("CustomerName"));
            clienteEntry.SetBinding(BaseExtendedEntry.UnfocusedCommandProperty, new Binding("SavePedidoCommand"));

            var procurarClienteButton = new Button
            {
                Style = (Style)Application.Current.Resources["ButtonAwesome"],
                Text = "\uF002",
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0),
                HeightRequest = 40,
                WidthRequest = 45,
                AutomationId = "procurarCliente",
                Triggers =
                {
                    new DataTrigger(typeof(Button))
                    {
                        Binding = new Binding("HasCustomer"),
                        Value = true,
                        Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
                    }
                }
            };
            Grid.SetRow(procurarClienteButton, 0);
            Grid.SetColumn(procurarClienteButton, 1);
            procurarClienteButton.SetBinding(Button.CommandProperty, new Binding("ProcurarClienteCommand"));

            var nomeClienteLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16
            };
            nomeClienteLabel.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.NomeCliente"));

            var telefoneMaskBehavior = new PhoneNumberMaskLabelBehavior();
            telefoneMaskBehavior.SetValue(PhoneNumberMaskLabelBehavior.MaskProperty, "(XX) XXXXX-XXXX");
            var telefoneClienteLabel = new Label
            {
                FontSize = 12,
                Behaviors = { telefoneMaskBehavior }
            };
            telefoneClienteLabel.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.TelefoneCliente"));

            var excluirClienteButton = new Button
            {
                Style = (Style)Application.Current.Resources["ButtonAwesome"],
                FontSize = 20,
                Text = "\uF00D",
                WidthRequest = 45,
                HeightRequest = 45
            };
            Grid.SetRow(excluirClienteButton, 1);
            Grid.SetColumn(excluirClienteButton, 1);
            excluirClienteButton.SetBinding(Button.CommandProperty, new Binding("ExcluirClienteCommand"));

            var clienteSelecionadoView = new Xamarin.Forms.PancakeView.PancakeView
            {
                Padding = new Thickness(3),
                CornerRadius = new CornerRadius(5),
                HasShadow = false,
                BorderColor = Color.LightGray,
                BorderThickness = 2f,
                IsVisible = false,
                Triggers =
                {
                    new DataTrigger(typeof(Xamarin.Forms.PancakeView.PancakeView))
                    {
                        Binding = new Binding("HasCustomer"),
                        Value = true,
                        Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
                    }
                },
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new StackLayout
                        {
                            Orientation = StackOrientation.Vertical,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Spacing = 0,
                            Padding = new Thickness(5),
                            VerticalOptions = LayoutOptions.Start,
                            Children = { nomeClienteLabel, telefoneClienteLabel }
                        },
                        excluirClienteButton
                    }
                }
            };

            var clienteFrame = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 5f,
                Margin = new Thickness(10, 10, 10, 0),
                Content = new StackLayout
                {
                    Padding = new Thickness(5),
                    Spacing = 0,
                    Children =
                    {
                        new Label { Text = "Cliente:", Margin = new Thickness(5) },
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Children = { clienteEntry, procurarClienteButton }
                        },
                        clienteSelecionadoView
                    }
                }
            };
            Grid.SetRow(clienteFrame, 0);
            mainGrid.Children.Add(clienteFrame);

            // Produtos
            var carrinhoGrid = new Grid();
            var carrinhoFrame = new Frame
            {
                CornerRadius = 5f,
                HasShadow = false,
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(10, 10, 10, 0)
            };
            Grid.SetRow(carrinhoFrame, 1);

            var produtosCollection = new CollectionView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                SelectionMode = SelectionMode.None,
                Margin = new Thickness(10)
            };
            produtosCollection.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Produtos"));

            var produtosTemplate = new DataTemplate();
            var produtosTemplateLoader = new dt
            {
                parentValues = new object[] { produtosTemplate, produtosCollection, carrinhoGrid, carrinhoFrame, mainGrid, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)produtosTemplate).LoadTemplate = produtosTemplateLoader.LoadDataTemplate;
            produtosCollection.ItemTemplate = produtosTemplate;
            carrinhoGrid.Children.Add(produtosCollection);

            var adicionarIconeSpan = new Span
            {
                Text = "\uF217\n",
                FontSize = 18,
                FontFamily = "FontAwesomeSolid"
            };
            adicionarIconeSpan.SetDynamicResource(Span.TextColorProperty, "CorFundoBotaoAdicionar");

            var carrinhoVazio = new ViewEmptyList
            {
                Style = (Style)Application.Current.Resources["EmptyViewStyle"],
                VerticalOptions = LayoutOptions.Start
            };
            carrinhoVazio.SetValue(ViewEmptyList.ImageProperty, "\uF07A");
            carrinhoVazio.SetValue(ViewEmptyList.ImageSizeProperty, 40d);
            carrinhoVazio.SetValue(ViewEmptyList.TitleProperty, "Carrinho Vazio");
            carrinhoVazio.SubTitleFormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = "Clique no botão " },
                    adicionarIconeSpan,
                    new Span { Text = "para inserir novos produtos" }
                }
            };
            carrinhoGrid.Children.Add(carrinhoVazio);

            var adicionarProdutoButton = new Button
            {
                Text = "\uF217",
                AutomationId = "btnAddProduto"
            };
            adicionarProdutoButton.SetDynamicResource(VisualElement.StyleProperty, "FloatButton");
            adicionarProdutoButton.SetBinding(Button.CommandProperty, new Binding("NovoItemPedidoCommand"));
            carrinhoGrid.Children.Add(adicionarProdutoButton);

            carrinhoFrame.Content = carrinhoGrid;
            mainGrid.Children.Add(carrinhoFrame);

            // Entrega
            var carregandoIndicator = new ActivityIndicator { HeightRequest = 30 };
            carregandoIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "CorPreco");
            carregandoIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
            carregandoIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));

            var selecionarFreteTap = new TapGestureRecognizer();
            selecionarFreteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowSelecionarFreteCommand"));

            var freteNomeLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Triggers =
                {
                    new DataTrigger(typeof(Label))
                    {
                        Binding = new Binding("Frete", converter: nullToBoolConverter),
                        Value = true,
                        Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
                    }
                }
            };
            freteNomeLabel.SetBinding(Label.TextProperty, new Binding("Frete.Nome"));
            freteNomeLabel.SetDynamicResource(Label.TextColorProperty, "CorPreco");

            var selecionarFreteLayout = new StackLayout
            {
                Padding = new Thickness(15),
                GestureRecognizers = { selecionarFreteTap },
                Triggers =
                {
                    new DataTrigger(typeof(StackLayout))
                    {
                        Binding = new Binding("IsBusy"),
                        Value = true,
                        Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
                    }
                },
                Children =
                {
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            new Label
                            {
                                VerticalOptions = LayoutOptions.Center,
                                TextColor = Color.Black,
                                Text = "\uF48B",
                                FontFamily = "FontAwesomeSolid"
                            },
                            new Label
                            {
                                VerticalOptions = LayoutOptions.Center,
                                TextColor = Color.Black,
                                Text = "SELECIONAR FORMA DE ENTREGA",
                                FontAttributes = FontAttributes.Bold,
                                HorizontalOptions = LayoutOptions.FillAndExpand
                            },
                            new Label
                            {
                                VerticalOptions = LayoutOptions.Center,
                                TextColor = Color.Black,
                                Text = "\uF054",
                                FontFamily = "FontAwesomeSolid"
                            }
                        }
                    },
                    freteNomeLabel
                }
            };

            var entregaFrame = new Frame
            {
                CornerRadius = 5f,
                HasShadow = false,
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(10, 10, 10, 0),
                Content = new StackLayout
                {
                    Spacing = 0,
                    Padding = new Thickness(0),
                    Children = { carregandoIndicator, selecionarFreteLayout }
                }
            };
            Grid.SetRow(entregaFrame, 2);
            mainGrid.Children.Add(entregaFrame);

            // Totais
            var totaisGrid = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = Color.LightGray,
                Padding = new Thickness(0),
                Margin = new Thickness(0, 10, 0, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetRow(totaisGrid, 3);

            var descontoFundo = new BoxView { BackgroundColor = Color.White };
            Grid.SetRow(descontoFundo, 1);
            Grid.SetColumn(descontoFundo, 0);
            Grid.SetColumnSpan(descontoFundo, 3);
            descontoFundo.SetBinding(VisualElement.IsVisibleProperty, new Binding("Usuario.HabilitaDesconto"));
            totaisGrid.Children.Add(descontoFundo);

            var descontoLabel = new Label
            {
                Margin = new Thickness(10),
                Text = "Aplicar Desconto:"
            };
            Grid.SetRow(descontoLabel, 1);
            Grid.SetColumn(descontoLabel, 0);
            descontoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Usuario.HabilitaDesconto"));
            totaisGrid.Children.Add(descontoLabel);

            var aplicarDescontoButton = new Button
            {
                Style = (Style)Application.Current.Resources["ButtonAwesome"],
                Text = "\uF303",
                FontSize = 15,
                Margin = new Thickness(0),
                HeightRequest = 40,
                WidthRequest = 40,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(aplicarDescontoButton, 1);
            Grid.SetColumn(aplicarDescontoButton, 1);
            aplicarDescontoButton.SetBinding(Button.CommandProperty, new Binding("AplicarDescontoCommand"));
            aplicarDescontoButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("Usuario.HabilitaDesconto"));
            totaisGrid.Children.Add(aplicarDescontoButton);

            var descontoValorLabel = new Label
            {
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                FontSize = 16,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Red
            };
            Grid.SetRow(descontoValorLabel, 1);
            Grid.SetColumn(descontoValorLabel, 2);
            descontoValorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Usuario.HabilitaDesconto"));
            descontoValorLabel.SetBinding(Label.TextProperty, new Binding("MainObject.DescontoTotalPedido", stringFormat: "R$ {0:N2}"));
            totaisGrid.Children.Add(descontoValorLabel);

            var freteFundo = new BoxView { BackgroundColor = Color.White };
            Grid.SetRow(freteFundo, 3);
            Grid.SetColumn(freteFundo, 0);
            Grid.SetColumnSpan(freteFundo, 3);
            totaisGrid.Children.Add(freteFundo);

            var freteLabel = new Label
            {
                Text = "Frete:",
                Margin = new Thickness(10)
            };
            Grid.SetRow(freteLabel, 3);
            Grid.SetColumn(freteLabel, 0);
            totaisGrid.Children.Add(freteLabel);

            var entregarButton = new Button
            {
                Style = (Style)Application.Current.Resources["ButtonAwesome"],
                Text = "\uF303",
                IsVisible = false,
                FontSize = 15,
                Margin = new Thickness(0),
                HeightRequest = 40,
                WidthRequest = 40,
                VerticalOptions = LayoutOptions.Center,
                Triggers =
                {
                    new MultiTrigger(typeof(Button))
                    {
                        Conditions =
                        {
                            new BindingCondition
                            {
                                Binding = new Binding("MainObject.IdFrete"),
                                Value = PedidoEntities.TipoFrete.Entrega
                            },
                            new BindingCondition
                            {
                                Binding = new Binding("FreteOrigem"),
                                Value = ProdutoEntities.Entities.FreteOrigem.Loja
                            }
                        },
                        Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
                    }
                }
            };
            Grid.SetRow(entregarButton, 3);
            Grid.SetColumn(entregarButton, 1);
            entregarButton.SetBinding(Button.CommandProperty, new Binding("EntregarCommand"));
            totaisGrid.Children.Add(entregarButton);

            var freteValorLabel = new Label
            {
                Margin = new Thickness(10),
                FontSize = 16,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(freteValorLabel, 3);
            Grid.SetColumn(freteValorLabel, 2);
            freteValorLabel.SetBinding(Label.TextProperty, new Binding("MainObject.ValorEntrega", stringFormat: "R$ {0:N2}"));
            totaisGrid.Children.Add(freteValorLabel);

            var totalFundo = new BoxView { BackgroundColor = Color.White };
            Grid.SetRow(totalFundo, 5);
            Grid.SetColumn(totalFundo, 0);
            Grid.SetColumnSpan(totalFundo, 3);
            totaisGrid.Children.Add(totalFundo);

            var totalLabel = new Label
            {
                Text = "Total:",
                Margin = new Thickness(10),
                BackgroundColor = Color.White,
                Visual = VisualMarker.Material
            };
            Grid.SetRow(totalLabel, 5);
            Grid.SetColumn(totalLabel, 0);
            totaisGrid.Children.Add(totalLabel);

            var totalValorLabel = new Label
            {
                Margin = new Thickness(10),
                FontSize = 16,
                BackgroundColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(totalValorLabel, 5);
            Grid.SetColumn(totalValorLabel, 2);
            totalValorLabel.SetBinding(Label.TextProperty, new Binding("MainObject.Total", stringFormat: "R$ {0:N2}"));
            totaisGrid.Children.Add(totalValorLabel);

            mainGrid.Children.Add(totaisGrid);

            // Concluir
            var concluirPedidoButton = new Button
            {
                Text = "CONCLUIR PEDIDO",
                Style = (Style)Application.Current.Resources["DestaqueButtonInferiorActiveInactive"],
                Margin = new Thickness(0),
                AutomationId = "btnConcluirPedido"
            };
            Grid.SetRow(concluirPedidoButton, 4);
            concluirPedidoButton.SetBinding(Button.CommandProperty, new Binding("ConcluirPedidoCommand"));
            mainGrid.Children.Add(concluirPedidoButton);

            Content = mainGrid;
        }
    }
}
