/*
 * Downloads a remote image on a background task, then replaces the page's XAML content with a
 * PhotoCropperCanvasView built from that bitmap.
 */
using System;
using System.Threading.Tasks;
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

            Task.Run(() =>
            {
                SKBitmap bitmap;
                // LoadFromRemote returns the bitmap directly, so it runs off the UI thread and construction does not wait.
                try
                {
                    bitmap = BitmapExtensions.LoadFromRemote("https://images-na.ssl-images-amazon.com/images/I/61dxHxwUXlL._SX569_.jpg");
                }
                catch (Exception)
                {
                    // Any load failure leaves the XAML content in place and discards the
                    // exception.
                    return;
                }

                // Setting Content must happen on the main thread, so the swap is posted there.
                Device.BeginInvokeOnMainThread(() => Content = new PhotoCropperCanvasView(bitmap, 1f));
            });
        }
    }
}
