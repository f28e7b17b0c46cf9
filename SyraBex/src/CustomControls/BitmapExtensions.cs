using System.Net.Http;
using SkiaSharp;

namespace SyraBex.CustomControls
{
    public static class BitmapExtensions
    {
        /// <summary>
        /// Downloads the picture at url and decodes it; null when the answer is not a picture.
        /// </summary>
        public static SKBitmap LoadFromRemote(string url)
        {
            using (var cliente = new HttpClient())
            using (var stream = cliente.GetStreamAsync(url).GetAwaiter().GetResult())
            {
                return SKBitmap.Decode(stream);
            }
        }
    }
}
