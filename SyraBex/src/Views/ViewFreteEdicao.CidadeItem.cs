/*
 * Builds the row template for a list of cities on the freight edit page. Each row is a frame
 * wrapping a two-column grid: a label bound to the item's Nome, and a remove button. The button's
 * command is taken from the enclosing ViewModelFreteEdicao, and its parameter is the row's own
 * item. The frame style is looked up first in page resources, then in application resources.
 */
using SyraBex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    public partial class ViewFreteEdicao : BaseContentPage
    {
        /// <summary>
        /// A new DataTemplate is created on every read of this property, and CreateCidadeItem runs
        /// once per realized row.
        /// </summary>
        private DataTemplate CidadeItemTemplate => new DataTemplate(CreateCidadeItem);

        private object CreateCidadeItem()
        {
            // When "FrameStep" is in neither dictionary, the lookup returns null, so the frame
            // keeps its default style.
            var frame = new Frame
            {
                Style = (Style)FindStaticResource("FrameStep"),
                Margin = new Thickness(0),
                HasShadow = false,
                BorderColor = Color.LightGray
            };

            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The star column gives the name all width left after the fixed 30-unit button column,
            // which matches the button's WidthRequest.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });

            var nome = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(nome, 0);
            nome.SetBinding(Label.TextProperty, "Nome");
            grid.Children.Add(nome);

            var remover = new Button
            {
                FontFamily = "FontAwesomeRegular",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                Text = "\uF00D",
                BackgroundColor = Color.Transparent,
                TextColor = Color.Red,
                Padding = new Thickness(0),
                WidthRequest = 30,
                HeightRequest = 20
            };
            Grid.SetColumn(remover, 1);
            // A row's BindingContext is the city item, so the command is found by walking up to
            // the nearest ancestor whose context is ViewModelFreteEdicao.
            remover.SetBinding(Button.CommandProperty, new Binding("RemoveCidadeCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ViewModelFreteEdicao))));
            // The "." path binds the row's item itself, so the command receives the city to
            // remove.
            remover.SetBinding(Button.CommandParameterProperty, ".");
            grid.Children.Add(remover);

            frame.Content = grid;
            return frame;
        }

        /// <summary>
        /// Page resources are checked before application resources, so a page entry with the same
        /// key wins.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
