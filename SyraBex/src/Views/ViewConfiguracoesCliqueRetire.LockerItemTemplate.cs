/*
 * Builds, in code, the row template for a list of lockers on this page. Each row shows the item's
 * Nome above a separator line, and on the right shows either a red remove icon or a spinner,
 * chosen by the item's IsDoingSomeOperation flag. Tapping the icon runs RemoveLockerCommand from
 * the page's binding context and passes it the row's item. GetResource supplies the styles,
 * checking the page's resources before the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Services;

namespace SyraBex.Views
{
    public partial class ViewConfiguracoesCliqueRetire : BaseContentPage
    {
        private DataTemplate CreateLockerItemTemplate()
        {
            // The factory runs for each row the list creates, so every row gets its own controls
            // and bindings.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(7, 7),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    }
                };

                var nameLabel = new Label
                {
                    Style = (Style)GetResource("SubTitleLabelStyle"),
                    FontSize = Device.GetNamedSize(NamedSize.Caption, typeof(Label))
                };
                nameLabel.SetBinding(Label.TextProperty, "Nome");
                Grid.SetRow(nameLabel, 0);
                Grid.SetColumn(nameLabel, 0);
                grid.Children.Add(nameLabel);

                var separator = new Xamarin.Forms.Shapes.Line
                {
                    Style = (Style)GetResource("CliqueRetireLineStyle")
                };
                Grid.SetRow(separator, 1);
                // Spanning both columns makes the line run under the right-hand icon as well as
                // under the name.
                Grid.SetColumnSpan(separator, 2);
                grid.Children.Add(separator);

                var removeLabel = new Label
                {
                    Text = "\uF057",
                    FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                    FontFamily = "FontAwesomeRegular",
                    TextColor = Color.Red
                };
                Grid.SetRowSpan(removeLabel, 2);
                Grid.SetColumn(removeLabel, 1);

                // The icon and the spinner share column 1 across both rows. This trigger hides the
                // icon while IsDoingSomeOperation is true, and the spinner is visible only then,
                // so exactly one of them shows at a time.
                var busyTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsDoingSomeOperation"),
                    Value = true
                };
                busyTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                removeLabel.Triggers.Add(busyTrigger);

                var removeTap = new TapGestureRecognizer();
                // The binding uses the page as its source because each row's own binding context
                // is its locker item, while the command lives on the page's binding context. The
                // "." binding passes the whole item as the parameter.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveLockerCommand", source: this));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeLabel.GestureRecognizers.Add(removeTap);
                grid.Children.Add(removeLabel);

                var busyIndicator = new ActivityIndicator
                {
                    HeightRequest = 18,
                    WidthRequest = 18
                };
                Grid.SetRowSpan(busyIndicator, 2);
                Grid.SetColumn(busyIndicator, 1);
                // A dynamic resource makes the spinner's colour follow later changes to
                // CorPrimaria.
                busyIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "CorPrimaria");
                busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsDoingSomeOperation");
                busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsDoingSomeOperation");
                grid.Children.Add(busyIndicator);

                return new ContentView { Content = grid };
            });
        }

        private object GetResource(string key)
        {
            // Page-level resources take precedence, and the application dictionary is used only
            // when the key is not found on the page.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
