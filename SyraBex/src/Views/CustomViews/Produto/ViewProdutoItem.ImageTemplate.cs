/*
 * Builds the visual for one product variation: a styled Frame holding a horizontal row with an
 * 18x18 cached image and a label. The image source comes from the binding context's Valor property
 * and the label text from its Nome property. FindStyle resolves the frame and label styles by key,
 * searching the parentValues elements before the application resources.
 */
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.ViewModels;

namespace SyraBex.Views.CustomViews.Produto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoItem : ContentView
    {
        private sealed partial class ImageTemplateLoader
        {
            /// <summary>
            /// Each call returns a new, unshared Frame tree, so every item gets its own controls,
            /// all bound to that item's context.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var frame = new Frame();
                frame.Style = FindStyle("frameVariationStyle");

                var stackLayout = new StackLayout
                {
                    Spacing = 4d,
                    Orientation = StackOrientation.Horizontal
                };

                // The image is retried up to five times, kept in the disk cache for five days, and
                // decoded at view size; local placeholders show while it loads or if it fails.
                var image = new CachedImage
                {
                    HorizontalOptions = LayoutOptions.Start,
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 18d,
                    WidthRequest = 18d,
                    LoadingPlaceholder = ImageSource.FromFile("img_load_produto.png"),
                    ErrorPlaceholder = ImageSource.FromFile("img_nao_disponivel.png"),
                    DownsampleToViewSize = true,
                    CacheDuration = TimeSpan.FromDays(5),
                    CacheType = CacheType.Disk,
                    RetryCount = 5
                };
                image.SetBinding(CachedImage.SourceProperty, "Valor");
                image.Transformations.Add(new RoundedTransformation { Radius = 0d });
                stackLayout.Children.Add(image);

                var label = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Start,
                    Margin = new Thickness(0d, 0d, 4d, 0d)
                };
                label.Style = FindStyle("labelVariationStyle");
                label.SetBinding(Label.TextProperty, "Nome");
                stackLayout.Children.Add(label);

                frame.Content = stackLayout;
                return frame;
            }

            /// <summary>
            /// The first element in parentValues whose resources hold the key decides the result,
            /// even when that value is not a Style, which gives null. Application resources are
            /// checked only if no element has the key.
            /// </summary>
            private Style FindStyle(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                            return value as Style;
                    }
                }

                if (Application.Current?.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue as Style;

                return null;
            }
        }
    }
}
