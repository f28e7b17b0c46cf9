/*
 * Builds the delivery-fee editor for the freight page in code. It returns a three-row grid: the
 * second row holds a currency entry and the third row holds a "Frete grátis" label with a
 * checkbox. Both controls bind through MainObject on the page's BindingContext. The checkbox and
 * the entry's trigger share the FreteGratis path, so checking the box disables the fee entry.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Extensions;
using SyraBex.CustomControls;
using SyraBex.Helpers;
using SyraBex.Resources;
using SyraBex.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    public partial class ViewFreteEdicao : BaseContentPage
    {
        private View CreateValorEntregaTemplate()
        {
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var valorEntrega = new NumberEntry();
            Grid.SetRow(valorEntrega, 1);
            valorEntrega.SetValue(NumberEntry.CurrencySimbolProperty, "R$");
            // The path resolves against the page's BindingContext, so MainObject must expose
            // ValorEntrega for a value to appear.
            valorEntrega.SetBinding(NumberEntry.ValueProperty, "MainObject.ValorEntrega");
            valorEntrega.Keyboard = Keyboard.Numeric;
            valorEntrega.MaxLength = 15;

            // While FreteGratis matches the trigger value, the entry is disabled. When it stops
            // matching, the setter is undone and IsEnabled returns to its prior value.
            var freteGratisTrigger = new DataTrigger(typeof(NumberEntry))
            {
                Binding = new Binding("MainObject.FreteGratis"),
                Value = "true"
            };
            freteGratisTrigger.Setters.Add(new Setter { Property = VisualElement.IsEnabledProperty, Value = false });
            valorEntrega.Triggers.Add(freteGratisTrigger);

            object placeHolderTextColor;
            // Page resources are checked first, then application resources. If neither has the
            // key, the variable stays null and the text-color setter below receives null.
            if (!Resources.TryGetValue("PlaceHolderTextColor", out placeHolderTextColor))
                Application.Current?.Resources.TryGetValue("PlaceHolderTextColor", out placeHolderTextColor);

            // When the bound fee equals 0, the entry shows a formatted zero in the placeholder
            // color, so the zero reads like a hint rather than typed text.
            var valorZeroTrigger = new DataTrigger(typeof(NumberEntry))
            {
                Binding = new Binding("MainObject.ValorEntrega"),
                Value = "0"
            };
            valorZeroTrigger.Setters.Add(new Setter { Property = Entry.TextProperty, Value = "R$ 0,00" });
            valorZeroTrigger.Setters.Add(new Setter { Property = Entry.TextColorProperty, Value = placeHolderTextColor });
            valorEntrega.Triggers.Add(valorZeroTrigger);

            grid.Children.Add(valorEntrega);

            var freteGratisLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(10)
            };
            Grid.SetRow(freteGratisLayout, 2);

            freteGratisLayout.Children.Add(new Label
            {
                Text = "Frete grátis",
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black
            });

            var freteGratis = new CheckBox
            {
                Color = Color.FromHex("#CBCFE1")
            };
            // This uses the same FreteGratis path as the entry's trigger, so toggling the box
            // enables or disables the fee entry.
            freteGratis.SetBinding(CheckBox.IsCheckedProperty, "MainObject.FreteGratis");

            // The checkbox is drawn black while checked and reverts to its #CBCFE1 color when
            // unchecked.
            var marcadoTrigger = new Trigger(typeof(CheckBox))
            {
                Property = CheckBox.IsCheckedProperty,
                Value = true
            };
            marcadoTrigger.Setters.Add(new Setter { Property = CheckBox.ColorProperty, Value = Color.Black });
            freteGratis.Triggers.Add(marcadoTrigger);

            freteGratisLayout.Children.Add(freteGratis);

            grid.Children.Add(freteGratisLayout);

            return grid;
        }
    }
}
