/*
 * Builds in code the list item template for the order statement on this page. Each item is a card
 * holding a one-row, three-column grid: a colored dot over a thin vertical line on the left, order
 * details in the middle and the order value on the right. The text is bound by property name to
 * the item's binding context. Styles and converters come from ObterRecurso, which checks the
 * page's resources before the application's.
 */
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;

namespace SyraBex.Views
{
    public partial class ViewExtratoDetalhes : BaseContentPage
    {
        /// <summary>
        /// Passing the method as a factory makes the list call CriarItemExtrato for each item view
        /// it creates, so no controls are shared between rows.
        /// </summary>
        private DataTemplate CriarTemplateExtrato()
        {
            return new DataTemplate(CriarItemExtrato);
        }

        private View CriarItemExtrato()
        {
            var itemLayout = new StackLayout { Padding = new Thickness(0) };

            // If "BaseCardStyle" is not found, ObterRecurso returns null and the cast gives a null
            // Style, so the card keeps its default look.
            var card = new CustomCard
            {
                Style = (Style)ObterRecurso("BaseCardStyle"),
                Padding = new Thickness(8)
            };

            // The Auto columns size to the indicator and the value, and the Star column gives the
            // details all the remaining width.
            var grid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                ColumnSpacing = 4
            };

            // Zero spacing makes the line start right under the dot.
            var indicadorLayout = new StackLayout { Spacing = 0 };
            Grid.SetRow(indicadorLayout, 0);
            Grid.SetColumn(indicadorLayout, 0);

            var bola = new ColorBallControll
            {
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 7,
                WidthRequest = 7
            };
            // A dynamic resource keeps the dot's color in step with later changes to "CorPreco",
            // and the key does not have to exist when the view is built.
            bola.SetDynamicResource(ColorBallControll.ColorProperty, "CorPreco");
            bola.SetValue(ColorBallControll.BorderWidthProperty, 0f);
            indicadorLayout.Children.Add(bola);

            // FillAndExpand stretches the one-unit-wide line down the full height of the row,
            // which grows with the details column.
            var linha = new BoxView
            {
                Color = Color.FromHex("#DDDDDD"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 1
            };
            indicadorLayout.Children.Add(linha);
            grid.Children.Add(indicadorLayout);

            var detalhesLayout = new StackLayout();
            Grid.SetRow(detalhesLayout, 0);
            Grid.SetColumn(detalhesLayout, 1);

            var pedidoSpan = new Span();
            // For example, an IdPedido of 1234 shows as "#1234".
            pedidoSpan.SetBinding(Span.TextProperty, new Binding("IdPedido", stringFormat: "#{0}"));
            pedidoSpan.SetDynamicResource(Span.TextColorProperty, "CorPreco");

            var separadorSpan = new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Text = " - "
            };

            var dataSpan = new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };
            // With no converter found, the binding shows the date's default text.
            dataSpan.SetBinding(Span.TextProperty, new Binding("DataCriacaoPedido",
                converter: (IValueConverter)ObterRecurso("DateToFormatedStringPedidoConverter")));

            var pedidoTexto = new FormattedString();
            pedidoTexto.Spans.Add(pedidoSpan);
            pedidoTexto.Spans.Add(separadorSpan);
            pedidoTexto.Spans.Add(dataSpan);

            var pedidoLabel = new Label
            {
                Style = (Style)ObterRecurso("baseLabelDataTemplateStyle"),
                FormattedText = pedidoTexto
            };
            detalhesLayout.Children.Add(pedidoLabel);

            detalhesLayout.Children.Add(CriarLinhaDetalhe("Vendedor: ", "NomeVendedor"));
            detalhesLayout.Children.Add(CriarLinhaDetalhe("Cliente: ", "NomeCliente"));

            // The format turns a QuantidadeParcela of 3 into "3x".
            var parcelasLabel = CriarLinhaDetalhe("Quantidade de Parcelas: ", "QuantidadeParcela", "{0}x");
            // When the converted QuantidadeParcela matches Value, the setter hides the label. When
            // the value stops matching, IsVisible goes back to its earlier value.
            var semParcelas = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("QuantidadeParcela",
                    converter: (IValueConverter)ObterRecurso("ZeroNumberToBoolConverter")),
                Value = "true"
            };
            semParcelas.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            parcelasLabel.Triggers.Add(semParcelas);
            detalhesLayout.Children.Add(parcelasLabel);

            detalhesLayout.Children.Add(CriarLinhaDetalhe("Forma de Pagamento: ", "FormaPagamento"));
            grid.Children.Add(detalhesLayout);

            var valorLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Style = (Style)ObterRecurso("baseLabelDataTemplateStyle")
            };
            Grid.SetRow(valorLabel, 0);
            Grid.SetColumn(valorLabel, 2);
            // The value column is Auto width, so a long formatted amount takes space from the
            // details column.
            valorLabel.SetBinding(Label.TextProperty, new Binding("ValorPedido",
                converter: (IValueConverter)ObterRecurso("CurrencyConverter")));
            grid.Children.Add(valorLabel);

            card.Content = grid;
            itemLayout.Children.Add(card);
            return itemLayout;
        }

        /// <summary>
        /// Builds a label with a bold micro-size title followed by a bound value colored by
        /// "CorTexto". A null formato leaves the bound value unformatted.
        /// </summary>
        private Label CriarLinhaDetalhe(string titulo, string caminho, string formato = null)
        {
            var tituloSpan = new Span
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Text = titulo,
                FontAttributes = FontAttributes.Bold
            };

            var valorSpan = new Span();
            valorSpan.SetBinding(Span.TextProperty, new Binding(caminho, stringFormat: formato));
            valorSpan.SetDynamicResource(Span.TextColorProperty, "CorTexto");

            var texto = new FormattedString();
            texto.Spans.Add(tituloSpan);
            texto.Spans.Add(valorSpan);

            return new Label
            {
                Style = (Style)ObterRecurso("baseLabelDataTemplateStyle"),
                FormattedText = texto
            };
        }

        /// <summary>
        /// Page resources are checked first, so a page-level key wins over an application key with
        /// the same name. Null is returned when neither has the key, so the callers' casts give a
        /// null style or converter rather than throwing.
        /// </summary>
        private object ObterRecurso(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out var recurso))
                return recurso;

            if (Application.Current != null && Application.Current.Resources.TryGetValue(chave, out recurso))
                return recurso;

            return null;
        }
    }
}
