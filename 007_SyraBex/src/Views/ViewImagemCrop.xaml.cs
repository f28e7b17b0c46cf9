using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewImagemCrop : BaseContentPage
    {
        public ViewImagemCrop()
        {
            InitializeComponent();

            SKBitmap bitmap;
            // LoadFromRemote returns the bitmap directly, so construction waits until it returns.
            bitmap = BitmapExtensions.LoadFromRemote("https://images-na.ssl-images-amazon.com/images/I/61dxHxwUXlL._SX569_.jpg");

            // Setting Content replaces the page body with the cropper; the XAML declares no
            // children, so nothing is lost.
            Content = new PhotoCropperCanvasView(bitmap, 1f);
        }
    }
}
