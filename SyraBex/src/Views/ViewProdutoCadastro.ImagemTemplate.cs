/*
 * Builds, in code, the item template for a product's image list. Each item is a 100x105 grid with
 * a rounded, disk-cached image bound to ImagemUrl and, in the same cell, an overlay that stays
 * hidden unless the item's Ordem matches "0". The overlay shows a star in the top right and an
 * amber bar along the bottom. Tapping either the image or the visible overlay runs
 * AbrirPopUpExclusaoCommand from ViewProdutoAdd's BindingContext, passing the tapped item.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.ViewModels;
using SyraBex.Core.Domains.Security;
using SyraBex.Services;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;

namespace SyraBex.Views
{
    
    public partial class ViewProdutoCadastro : BaseContentPage
    {
        
        private DataTemplate CriarTemplateImagemProduto()
        {
            // The factory runs once per created item, so every item gets its own grid, image and
            // gesture recognizers rather than sharing one instance.
            return new DataTemplate(() =>
            {
                var corDestaque = Color.FromHex("#FFBF00");

                var grid = new Grid
                {
                    WidthRequest = 100,
                    HeightRequest = 105
                };

                var imagem = new CachedImage
                {
                    DownsampleToViewSize = true,
                    LoadingPlaceholder = "img_load_produto.png",
                    ErrorPlaceholder = "img_nao_disponivel.png",
                    CacheType = CacheType.Disk,
                    Aspect = Aspect.AspectFit,
                    BackgroundColor = Color.Transparent,
                    WidthRequest = 100,
                    HeightRequest = 100
                };
                imagem.SetBinding(CachedImage.SourceProperty, "ImagemUrl");

                var tapImagem = new TapGestureRecognizer();
                // The command is looked up on ViewProdutoAdd's BindingContext, not on the item's
                // own context. The path "." on the next line passes the item itself as the command
                // parameter.
                tapImagem.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AbrirPopUpExclusaoCommand", source: ViewProdutoAdd));
                tapImagem.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                imagem.GestureRecognizers.Add(tapImagem);

                imagem.Transformations.Add(new RoundedTransformation { Radius = 30 });
                grid.Children.Add(imagem);

                var blocoPrincipal = new StackLayout
                {
                    BackgroundColor = Color.Transparent,
                    IsVisible = false
                };

                // The block starts with IsVisible false. This trigger sets it to true only while
                // the bound Ordem matches "0".
                var gatilhoPrincipal = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("Ordem"),
                    Value = "0"
                };
                gatilhoPrincipal.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                blocoPrincipal.Triggers.Add(gatilhoPrincipal);

                // When shown, the overlay sits over the image in the same grid cell and can
                // receive taps there. It therefore gets its own recognizer bound to the same
                // command and parameter.
                var tapPrincipal = new TapGestureRecognizer();
                tapPrincipal.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AbrirPopUpExclusaoCommand", source: ViewProdutoAdd));
                tapPrincipal.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                blocoPrincipal.GestureRecognizers.Add(tapPrincipal);

                blocoPrincipal.Children.Add(new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(5),
                    FontFamily = "FontAwesomeSolid",
                    Text = "\uF005",
                    TextColor = corDestaque
                });

                // This expanding spacer pushes the 5-unit bar below it to the bottom edge, with
                // the star label kept at the top.
                blocoPrincipal.Children.Add(new BoxView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Transparent
                });

                blocoPrincipal.Children.Add(new BoxView
                {
                    HeightRequest = 5,
                    BackgroundColor = corDestaque
                });

                grid.Children.Add(blocoPrincipal);

                return grid;
            });
        }
    }
}
