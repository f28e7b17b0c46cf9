/*
 * Builds in code the two item views of the sales page: a slider cell with a period's date and
 * amount, and a statement card for one day. Each loader keeps root, the page, so it can use the
 * converters and styles in the page's resources and bind to the page's view model as well as to
 * the item. Each call returns a new view, so every item gets its own controls.
 */
using SyraBex.CustomControls;
using Xamarin.Forms;

namespace SyraBex.Views
{
    /// <summary>
    /// The two item templates the code-built InitializeComponent loads: a period of the slider and
    /// a day of the month statement (the layouts of ViewSuasVendas.xaml and ViewSuasVendas.ExtratoCard.xaml).
    /// </summary>
    public partial class ViewSuasVendas
    {
        private sealed class PeriodTemplateLoader
        {
            internal object[] parentValues;
            internal ViewSuasVendas root;

            internal object LoadDataTemplate()
            {
                // The date takes the star row and is aligned to its bottom, and the amount sits in
                // the auto row aligned to its top, so the two meet 2 units apart.
                var grid = new Grid { RowSpacing = 2 };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var data = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                    VerticalTextAlignment = TextAlignment.End,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                // A dynamic resource lets the colour follow a theme change while the page is open.
                data.SetDynamicResource(Label.TextColorProperty, "CorTextoCardTitulo");
                // The converter is read from the page's own Resources, so the key must exist there
                // when the template is loaded.
                data.SetBinding(Label.TextProperty, new Binding("Data", converter: (IValueConverter)root.Resources["DateToMonthYearConverter"]));
                grid.Children.Add(data);

                // The amount gives way to a spinner while the page's view model is busy.
                var valor = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    VerticalTextAlignment = TextAlignment.Start,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                valor.SetDynamicResource(Label.TextColorProperty, "CorTextoCardTitulo");
                valor.SetBinding(Label.TextProperty, new Binding("Valor", converter: (IValueConverter)root.Resources["CurrencyConverter"]));
                // Because the source is root, the binding reads IsBusy from the page's view model
                // and not from the period item, so all cells switch together.
                var ocupado = new DataTrigger(typeof(Label)) { Binding = new Binding("BindingContext.IsBusy", source: root), Value = true };
                ocupado.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                valor.Triggers.Add(ocupado);
                Grid.SetRow(valor, 1);
                grid.Children.Add(valor);

                // The spinner shares row 1 with the amount, and its visibility and running state
                // both follow IsBusy. Since the trigger hides the amount under the same condition,
                // only one of the two shows at a time.
                var carregando = new ActivityIndicator { HeightRequest = 15, WidthRequest = 15 };
                carregando.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsBusy", source: root));
                carregando.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("BindingContext.IsBusy", source: root));
                Grid.SetRow(carregando, 1);
                grid.Children.Add(carregando);
                return grid;
            }
        }

        private sealed class MonthStatementTemplateLoader
        {
            internal object[] parentValues;
            internal ViewSuasVendas root;

            internal object LoadDataTemplate()
            {
                // The card style comes from GetAppResource, while the labels below use styles from
                // the page's Resources.
                var card = new CustomCard
                {
                    Style = (Style)GetAppResource("BaseCardStyle"),
                    Padding = new Thickness(10, 10, 16, 10)
                };
                var stack = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 16 };

                var data = new Label
                {
                    Style = (Style)root.Resources["BaseLabelStyle"],
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // The converter parameter is passed as the string "true", not as a bool.
                data.SetBinding(Label.TextProperty, new Binding("Data", converter: (IValueConverter)root.Resources["StatementDateConverter"], converterParameter: "true"));
                stack.Children.Add(data);

                var valor = new Label
                {
                    Style = (Style)root.Resources["BaseLabelStyle"],
                    HorizontalTextAlignment = TextAlignment.Start,
                    HorizontalOptions = LayoutOptions.End
                };
                valor.SetDynamicResource(Label.TextColorProperty, "CorPreco");
                valor.SetBinding(Label.TextProperty, new Binding("Valor", converter: (IValueConverter)root.Resources["CurrencyConverter"]));
                stack.Children.Add(valor);

                // This glyph from the FontAwesomeSolid font is fixed text with no binding, so it
                // looks the same on every card.
                stack.Children.Add(new Label
                {
                    Style = (Style)root.Resources["BaseIconLabelStyle"],
                    HorizontalOptions = LayoutOptions.End,
                    FontFamily = "FontAwesomeSolid",
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    Text = "\uf061"
                });

                card.Content = stack;
                return card;
            }
        }
    }
}
