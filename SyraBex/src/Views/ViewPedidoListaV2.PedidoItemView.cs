/*
 * Builds, in code, the card that each row of the order list shows, with one fresh view tree per
 * item bound to that item's order object. Labels show the order number, date, value, client,
 * seller and status, and their colors come from a status converter and from theme resources. The
 * change-status and show-order commands are bound to the ancestor ViewModelPedidoListaV2, and each
 * passes the order itself as the parameter. The status button and its separator line are visible
 * only when a converter, given the order status and the list's ParceiroTipo, allows it.
 */
using System;
using SyraBex.ViewModels;
using SyraBex.CustomControls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ImageButton = SyraBex.CustomControls.ImageButton;

namespace SyraBex.Views
{
    public partial class ViewPedidoListaV2 : BaseContentPage
    {

        /// <summary>
        /// Each read of this property creates a new DataTemplate, and the template calls
        /// CreatePedidoItemView once for each item view it makes, so no control is shared between
        /// rows.
        /// </summary>
        private DataTemplate PedidoItemTemplate => new DataTemplate(CreatePedidoItemView);

        private static RelativeBindingSource PedidoListaSource()
        {
            // Walks up the visual tree to the first ancestor whose BindingContext is a
            // ViewModelPedidoListaV2. Inside an item the BindingContext is the order, so this is
            // how list-level commands and ParceiroTipo are reached. These bindings have no source
            // until the item is attached under such an ancestor.
            return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ViewModelPedidoListaV2));
        }

        private View CreatePedidoItemView()
        {
            // The same color converter instance drives the number text, the status text and the
            // side strip, so all three show the same color for a given Status. The casts throw
            // InvalidCastException if a key resolves to an object of another type.
            var statusParaCor = (IValueConverter)FindResource("StatusPedidoToColor");
            var statusParaHabilitado = (IMultiValueConverter)FindResource("StatusOrderToEnabledConverter");

            // Cabeçalho: número, data e valor do pedido
            var numero = new Label
            {
                Style = (Style)FindResource("EstiloPedidoMedium")
            };
            Grid.SetColumn(numero, 0);
            Grid.SetRow(numero, 0);
            // For example, IdPedido 1234 is shown as "#1234".
            numero.SetBinding(Label.TextProperty, new Binding("IdPedido", stringFormat: "#{0}"));
            numero.SetBinding(Label.TextColorProperty, new Binding("Status", converter: statusParaCor));

            var data = new Label
            {
                Style = (Style)FindResource("EstiloPedidoRegular"),
                Margin = new Thickness(5)
            };
            Grid.SetColumn(data, 1);
            Grid.SetRow(data, 0);
            // Uses a 24-hour clock with day first; the formatting follows the current culture.
            data.SetBinding(Label.TextProperty, new Binding("DataCriacaoPedido", stringFormat: "{0:dd/MM/yyyy HH:mm}"));
            // A dynamic resource keeps following the key, so a theme change recolors existing rows
            // without rebuilding the template.
            data.SetDynamicResource(Label.TextColorProperty, "CorLabel");

            var valor = new Label
            {
                Style = (Style)FindResource("EstiloPedidoRegularLadoDireito")
            };
            Grid.SetColumn(valor, 2);
            Grid.SetRow(valor, 0);
            // The "N" format uses two decimals and culture separators, so 1234.5 becomes "R$
            // 1.234,50" under pt-BR or "R$ 1,234.50" under en-US.
            valor.SetBinding(Label.TextProperty, new Binding("ValorPedido", stringFormat: "R$ {0:N}"));
            valor.SetDynamicResource(Label.TextColorProperty, "CorPreco");

            var separadorCabecalho = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 0.8
            };
            // Row 1, spanning all three columns, puts a thin line under the header row.
            Grid.SetRow(separadorCabecalho, 1);
            Grid.SetColumnSpan(separadorCabecalho, 3);
            separadorCabecalho.SetDynamicResource(VisualElement.BackgroundColorProperty, "CorSeparador");

            // Cliente
            var iconeCliente = new Span
            {
                Text = "\uF007 ",
                FontFamily = "FontAwesomeSolid"
            };
            iconeCliente.SetDynamicResource(Span.TextColorProperty, "CorTexto");

            var nomeCliente = new Span();
            // The format applies only to this span, so the icon span keeps its own font and color.
            nomeCliente.SetBinding(Span.TextProperty, new Binding("NomeCliente", stringFormat: "Cliente: {0}"));

            var cliente = new Label
            {
                Style = (Style)FindResource("EstiloPedidoRegular"),
                FormattedText = new FormattedString
                {
                    Spans = { iconeCliente, nomeCliente }
                }
            };
            Grid.SetColumn(cliente, 0);
            // Spans columns 0 and 1 of row 2, which leaves column 2 free for the status on the
            // right.
            Grid.SetColumnSpan(cliente, 2);
            Grid.SetRow(cliente, 2);
            cliente.SetDynamicResource(Label.TextColorProperty, "CorTexto");

            // Vendedor
            var iconeVendedor = new Span
            {
                Text = "\uF508 ",
                FontFamily = "FontAwesomeSolid"
            };
            iconeVendedor.SetDynamicResource(Span.TextColorProperty, "CorLabel");

            var nomeVendedor = new Span();
            nomeVendedor.SetBinding(Span.TextProperty, new Binding("NomeVendedor", stringFormat: "Vendedor: {0}"));

            var vendedor = new Label
            {
                Style = (Style)FindResource("EstiloPedidoRegular"),
                FormattedText = new FormattedString
                {
                    Spans = { iconeVendedor, nomeVendedor }
                }
            };
            // No column is set, so the seller label uses column 0 by default and spans into column
            // 1 under the client.
            Grid.SetRow(vendedor, 3);
            Grid.SetColumnSpan(vendedor, 2);
            vendedor.SetDynamicResource(Label.TextColorProperty, "CorLabel");

            // Status
            var status = new Label();
            Grid.SetRow(status, 2);
            Grid.SetRowSpan(status, 4);
            // Column 2 beside the client and seller lines keeps the status right-aligned under the
            // order value.
            Grid.SetColumn(status, 2);
            status.SetBinding(Label.TextProperty, new Binding("StatusDescricao"));
            status.SetBinding(Label.TextColorProperty, new Binding("Status", converter: statusParaCor));
            status.Style = (Style)FindResource("EstiloPedidoRegularLadoDireito");

            // Three columns: auto for the number, star for the date so it takes the leftover
            // width, and auto for the value and status.
            var detalhes = new Grid
            {
                RowSpacing = 4,
                Padding = new Thickness(0),
                RowDefinitions =
                {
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
            Grid.SetRow(detalhes, 0);
            Grid.SetColumn(detalhes, 0);
            detalhes.Children.Add(numero);
            detalhes.Children.Add(data);
            detalhes.Children.Add(valor);
            detalhes.Children.Add(separadorCabecalho);
            detalhes.Children.Add(cliente);
            detalhes.Children.Add(vendedor);
            detalhes.Children.Add(status);

            // Separador do botão de ação
            var separadorBotao = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 0.8
            };
            separadorBotao.SetDynamicResource(VisualElement.BackgroundColorProperty, "CorSeparador");
            // Uses the same converter and inputs as the button's visibility, so the line above the
            // button hides and shows with it.
            separadorBotao.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = statusParaHabilitado,
                Bindings =
                {
                    new Binding("Status"),
                    new Binding("ParceiroTipo", source: PedidoListaSource())
                }
            });

            // Botão de mudança de status
            var botaoStatus = new ImageButton
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = (Style)FindResource("DesabilitaBotaoDespachar")
            };
            // The command lives on the list view model, and the parameter "." passes this row's
            // order so the command knows which order to change.
            botaoStatus.SetBinding(ImageButton.CommandProperty, new Binding("ChangeStatusCommand", source: PedidoListaSource()));
            botaoStatus.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));
            botaoStatus.SetValue(ImageButton.IconFontFamilyProperty, "FontAwesomeSolid");
            botaoStatus.SetValue(ImageButton.ImageAndTextGapProperty, ImageAndTextGap.Near);
            botaoStatus.SetValue(ImageButton.FontSizeProperty, 13d);
            // Both the text and the icon come from Status plus TipoFretePedido, so the label can
            // differ by freight type for the same status. The "upper" parameter is handed to the
            // text converter.
            botaoStatus.SetBinding(ImageButton.TextProperty, new MultiBinding
            {
                Converter = (IMultiValueConverter)FindResource("StatusOrderToTextConverter"),
                ConverterParameter = "upper",
                Bindings =
                {
                    new Binding("Status"),
                    new Binding("TipoFretePedido")
                }
            });
            botaoStatus.SetBinding(ImageButton.IconProperty, new MultiBinding
            {
                Converter = (IMultiValueConverter)FindResource("StatusOrderToIconConverter"),
                Bindings =
                {
                    new Binding("Status"),
                    new Binding("TipoFretePedido")
                }
            });
            botaoStatus.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = statusParaHabilitado,
                Bindings =
                {
                    new Binding("Status"),
                    new Binding("ParceiroTipo", source: PedidoListaSource())
                }
            });

            // Stacks the details grid, the separator and the button vertically; the bottom padding
            // is 8 instead of 12.
            var conteudo = new StackLayout
            {
                Padding = new Thickness(12, 12, 12, 8)
            };
            conteudo.Children.Add(detalhes);
            conteudo.Children.Add(separadorBotao);
            conteudo.Children.Add(botaoStatus);

            // Faixa lateral com a cor do status
            var faixaStatus = new BoxView();
            Grid.SetRow(faixaStatus, 0);
            Grid.SetColumn(faixaStatus, 1);
            // The strip fills column 1 of the outer grid, so its color tracks Status through the
            // same converter as the texts.
            faixaStatus.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Status", converter: statusParaCor));

            // Column 0 takes all remaining width for the content, and column 1 is fixed at 6 units
            // for the colored strip.
            var layout = new Grid
            {
                Padding = new Thickness(0),
                ColumnSpacing = 0,
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 6 }
                }
            };
            layout.Children.Add(conteudo);
            layout.Children.Add(faixaStatus);

            var card = new CustomCard
            {
                Style = (Style)FindResource("BaseCardStyle"),
                Padding = new Thickness(0),
                Content = layout
            };

            var toque = new TapGestureRecognizer();
            // The tap is bound on the outer ContentView, so tapping anywhere on the card runs
            // ShowOrderCommand with this row's order.
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowOrderCommand", source: PedidoListaSource()));
            toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var item = new ContentView
            {
                Content = card
            };
            item.GestureRecognizers.Add(toque);

            return item;
        }
    }
}
