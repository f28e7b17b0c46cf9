/*
 * Builds in code the item template for the status filter cards on the order list page. Each card
 * shows a fixed title, the item's Nome, its Quantidade, and a label that reads as an apply or a
 * clear action. Tapping a card passes the bound item to ApplyStatusFilterCommand on the nearest
 * ancestor whose binding context is ViewModelPedidoListaV2. Two data triggers on FiltroAplicado
 * change the border colour, the label text and the label colour. Styles come through FindResource,
 * which checks page resources before application resources; colours set with SetDynamicResource
 * follow later changes to their keys.
 */
using Prism.Navigation;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    public partial class ViewPedidoListaV2 : BaseContentPage
    {
        private DataTemplate CreateStatusFilterTemplate()
        {
            // The factory runs once for each item that is realised, so every item gets its own
            // controls, triggers and formatted strings.
            return new DataTemplate(() =>
            {
                var container = new ContentView();

                var tapGesture = new TapGestureRecognizer();
                // The item itself is the binding context here, so the command is looked up on the
                // ancestor view model instead. The "." binding on the next line sends the whole
                // item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(
                    "ApplyStatusFilterCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ViewModelPedidoListaV2))));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                container.GestureRecognizers.Add(tapGesture);

                // FindResource returns null for a missing key, so the cast gives a null Style and
                // the card keeps its default look.
                var card = new CustomCard
                {
                    Style = (Style)FindResource("BaseCardStyle")
                };

                // Unlike the SetDynamicResource calls below, the border colour is read once, when
                // the template builds each item.
                var cardTrigger = new DataTrigger(typeof(CustomCard))
                {
                    Binding = new Binding("FiltroAplicado"),
                    Value = "true"
                };
                cardTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = FindResource("CorPreco")
                });
                card.Triggers.Add(cardTrigger);

                // The two columns are sized "*" and "Auto" with a 1.5 unit separator between them.
                // Children with no column set stay in column 0, on the left.
                var grid = new Grid
                {
                    RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto, Auto, Auto"),
                    ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*, 1.5, Auto"),
                    RowSpacing = 0,
                    Margin = new Thickness(0, 0, 5, 0)
                };

                var titleLabel = new Label
                {
                    Text = "PEDIDOS",
                    Style = (Style)FindResource("LabelStatus")
                };
                Grid.SetRow(titleLabel, 0);
                // A dynamic resource keeps the title colour in step with any later change to
                // CorTexto.
                titleLabel.SetDynamicResource(Label.TextColorProperty, "CorTexto");
                grid.Children.Add(titleLabel);

                var nameLabel = new Label
                {
                    TextTransform = TextTransform.Uppercase,
                    Style = (Style)FindResource("LabelStatus")
                };
                Grid.SetRow(nameLabel, 1);
                nameLabel.SetBinding(Label.TextProperty, new Binding("Nome"));
                nameLabel.SetDynamicResource(Label.TextColorProperty, "CorLabel");
                grid.Children.Add(nameLabel);

                var separator = new BoxView();
                Grid.SetColumn(separator, 1);
                // The separator spans all three rows, so it draws one vertical line beside the
                // whole text column.
                Grid.SetRowSpan(separator, 3);
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "CorSeparador");
                grid.Children.Add(separator);

                var filterLabel = new Label
                {
                    Style = (Style)FindResource("LabelStatus"),
                    FontAttributes = FontAttributes.None,
                    Margin = new Thickness(0, 5, 0, 0)
                };
                Grid.SetRow(filterLabel, 2);
                filterLabel.SetDynamicResource(Label.TextColorProperty, "CorPreco");

                var applyText = new FormattedString();
                applyText.Spans.Add(new Span { Text = "Aplicar Filtro  " });
                applyText.Spans.Add(new Span
                {
                    Text = "\uF078",
                    FontFamily = "FontAwesomeSolid",
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                });
                filterLabel.FormattedText = applyText;

                // While the trigger matches, both setters apply together: red text and the "Limpar
                // Filtro" string. When it stops matching, the label falls back to applyText and
                // the CorPreco colour.
                var filterTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("FiltroAplicado"),
                    Value = "true"
                };
                filterTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = Color.Red
                });

                var clearText = new FormattedString();
                clearText.Spans.Add(new Span { Text = "Limpar Filtro  " });
                clearText.Spans.Add(new Span
                {
                    Text = "\uF057",
                    FontFamily = "FontAwesomeRegular",
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                });
                filterTrigger.Setters.Add(new Setter
                {
                    Property = Label.FormattedTextProperty,
                    Value = clearText
                });
                filterLabel.Triggers.Add(filterTrigger);
                grid.Children.Add(filterLabel);

                // Column 2 is sized Auto and the label spans all three rows, so the count sits
                // vertically centred to the right of the separator.
                var quantityLabel = new Label
                {
                    Style = (Style)FindResource("LabelStatus"),
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(5, 5, 0, 5)
                };
                Grid.SetRow(quantityLabel, 0);
                Grid.SetColumn(quantityLabel, 2);
                Grid.SetRowSpan(quantityLabel, 3);
                quantityLabel.SetBinding(Label.TextProperty, new Binding("Quantidade"));
                quantityLabel.SetDynamicResource(Label.TextColorProperty, "CorPreco");
                grid.Children.Add(quantityLabel);

                card.Content = grid;
                container.Content = card;
                return container;
            });
        }

        /// <summary>
        /// Page resources are searched first, so a key defined on both the page and the application
        /// resolves to the page value. For example, a key defined only at application level fails
        /// the first lookup and is then returned by the second. A key found in neither gives null.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
