/*
 * Builds the view for one reference item as a horizontal row holding a colour chip, an SVG swatch,
 * an image and a name label. Every child binds to the item's Valor or Nome. Data triggers on
 * Referencias.Tipo decide which children show: the three visuals start hidden, and each is
 * revealed by its own Tipo value.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using SyraBex.CustomControls;

namespace SyraBex.Views {
    
    public partial class ViewProdutoCadastro : BaseContentPage {
        
        /// <summary>
        /// Each call creates a new set of controls, so no two items share views.
        /// </summary>
        private object LoadDataTemplate() {
            var layout = new StackLayout {
                Margin = new Thickness(16, 5, 0, 5),
                Padding = new Thickness(0),
                Orientation = StackOrientation.Horizontal
            };

            // The chip shows Valor as text and appears only when Tipo equals "1".
            var chip = new ChipView {
                BackgroundColor = Color.FromHex("#EDEFF8"),
                IsVisible = false
            };
            chip.SetBinding(ChipView.ChipTextProperty, "Valor");
            chip.SetValue(ChipView.ChipTextColorProperty, Color.FromHex("#666666"));
            chip.Triggers.Add(new DataTrigger(typeof(ChipView)) {
                Binding = new Binding("Referencias.Tipo"),
                Value = "1",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            layout.Children.Add(chip);

            const string converterKey = "NullableToTransparentColorConverter";
            // The page's own resources are checked first, then application resources; the indexer
            // throws if neither holds the key.
            var converter = (IValueConverter)(Resources.TryGetValue(converterKey, out var resource)
                ? resource
                : Application.Current.Resources[converterKey]);

            var svg = new SvgView {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 14,
                WidthRequest = 14,
                IsVisible = false
            };
            // Valor goes through the converter before reaching the SVG's hex-colour array, and the
            // SVG appears only for Tipo "2".
            svg.SetBinding(SvgView.HexColorsStringArrayProperty, new Binding("Valor", converter: converter));
            svg.Triggers.Add(new DataTrigger(typeof(SvgView)) {
                Binding = new Binding("Referencias.Tipo"),
                Value = "2",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            layout.Children.Add(svg);

            // CacheType.None keeps the loaded image out of the cache, and the image appears only
            // for Tipo "3".
            var image = new CachedImage {
                DownsampleToViewSize = true,
                CacheType = CacheType.None,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.AspectFit,
                HeightRequest = 18,
                WidthRequest = 18,
                IsVisible = false
            };
            image.SetBinding(CachedImage.SourceProperty, "Valor");
            image.Transformations.Add(new RoundedTransformation { Radius = 0 });
            image.Triggers.Add(new DataTrigger(typeof(CachedImage)) {
                Binding = new Binding("Referencias.Tipo"),
                Value = "3",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            layout.Children.Add(image);

            // The label is hidden only for Tipo "1". For example, Tipo "3" shows both the image
            // and the name.
            var label = new Label {
                IsVisible = true
            };
            label.SetBinding(Label.TextProperty, "Nome");
            label.Triggers.Add(new DataTrigger(typeof(Label)) {
                Binding = new Binding("Referencias.Tipo"),
                Value = "1",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            layout.Children.Add(label);

            return layout;
        }
    }
}
