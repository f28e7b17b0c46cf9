// Stand-in for SkiaSharp.Extended.Svg (not served here): SKSvg loads an SVG through the served Svg.Skia
// and hands back its picture and view box.
using System.IO;

namespace SkiaSharp.Extended.Svg
{
    public class SKSvg
    {
        private readonly global::Svg.Skia.SKSvg _svg = new global::Svg.Skia.SKSvg();

        public SKPicture Picture { get; private set; }

        /// <summary>The area the picture covers (Svg.Skia records it as the picture's cull rect).</summary>
        public SKRect ViewBox { get; private set; }

        public SKPicture Load(Stream stream)
        {
            Picture = _svg.Load(stream);
            ViewBox = Picture?.CullRect ?? SKRect.Empty;
            return Picture;
        }
    }
}
