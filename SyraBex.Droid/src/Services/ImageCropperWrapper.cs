/*
 * Decodes the file into a bitmap, shows it in a crop canvas on a modal page, and reports the
 * outcome through a callback chosen when that page disappears.
 */
using System;
using System.IO;
using SkiaSharp;
using Xamarin.Forms;
using SyraBex.CustomControls;
using SyraBex.XFControls;

[assembly: Dependency(typeof(SyraBex.Droid.Services.ImageCropperWrapper))]
namespace SyraBex.Droid.Services
{
    /// <summary>
    /// The platform's cropper: a modal page with the picture in PhotoCropperCanvasView. "Recortar" saves the
    /// frame as a PNG file and answers Success with its path; cancelling or going back answers Faiure.
    /// </summary>
    public class ImageCropperWrapper : IZapImageCropperWrapper
    {
        public void ShowFromFile(ZapImageCropper imageCropper, string path)
        {
            var bitmap = SKBitmap.Decode(path);
            if (bitmap == null)
            {
                // A file that cannot be decoded fails at once, without showing a page.
                imageCropper.Faiure?.Invoke();
                return;
            }

            // The canvas gets width over height as a float, e.g. 4 and 3 give 1.333; a Y of 0 or
            // less is taken as 1, so there is no division by zero.
            var cropper = new PhotoCropperCanvasView(bitmap, (float)imageCropper.AspectRatioX / Math.Max(1, imageCropper.AspectRatioY));
            var page = new ContentPage { Title = imageCropper.PageTitle, Content = cropper };
            // Starts as failure, so cancel, back or any other dismissal reports Faiure.
            Action resposta = () => imageCropper.Faiure?.Invoke();

            page.ToolbarItems.Add(new ToolbarItem(imageCropper.CancelButtonTitle, null, () => page.Navigation.PopModalAsync()));
            page.ToolbarItems.Add(new ToolbarItem("Recortar", null, () =>
            {
                var arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
                using (var imagem = SKImage.FromBitmap(cropper.CroppedBitmap))
                using (var dados = imagem.Encode(SKEncodedImageFormat.Png, 100))
                using (var saida = File.Create(arquivo))
                {
                    dados.SaveTo(saida);
                }
                // Switched to success only after the file is written and before the pop, so the
                // Disappearing handler sends the path.
                resposta = () => imageCropper.Success?.Invoke(arquivo);
                page.Navigation.PopModalAsync();
            }));
            page.Disappearing += (sender, e) => resposta();

            Application.Current.MainPage.Navigation.PushModalAsync(new NavigationPage(page));
        }
    }
}
