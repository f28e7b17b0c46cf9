using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Shows a picture fitted to the view with the largest centred crop frame of the given aspect
    /// ratio (width / height); CroppedBitmap is the part of the picture inside that frame.
    /// </summary>
    public class PhotoCropperCanvasView : SKCanvasView
    {
        private readonly SKBitmap _bitmap;
        private readonly float _aspectRatio;

        public PhotoCropperCanvasView(SKBitmap bitmap, float aspectRatio)
        {
            _bitmap = bitmap;
            _aspectRatio = aspectRatio > 0 ? aspectRatio : 1f;
        }

        /// <summary>
        /// The crop frame in picture pixels.
        /// </summary>
        public SKRectI CropRect
        {
            get
            {
                var largura = (float)_bitmap.Width;
                var altura = largura / _aspectRatio;
                if (altura > _bitmap.Height)
                {
                    altura = _bitmap.Height;
                    largura = altura * _aspectRatio;
                }
                var x = (_bitmap.Width - largura) / 2;
                var y = (_bitmap.Height - altura) / 2;
                return SKRectI.Round(new SKRect(x, y, x + largura, y + altura));
            }
        }

        public SKBitmap CroppedBitmap
        {
            get
            {
                var recorte = new SKBitmap(CropRect.Width, CropRect.Height);
                _bitmap.ExtractSubset(recorte, CropRect);
                return recorte;
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            var canvas = e.Surface.Canvas;
            canvas.Clear(SKColors.Gray);
            if (_bitmap == null)
            {
                return;
            }

            // Fits the picture into the view, then maps the crop frame with the same scale.
            var escala = System.Math.Min((float)e.Info.Width / _bitmap.Width, (float)e.Info.Height / _bitmap.Height);
            var destino = SKRect.Create((e.Info.Width - _bitmap.Width * escala) / 2, (e.Info.Height - _bitmap.Height * escala) / 2,
                _bitmap.Width * escala, _bitmap.Height * escala);
            canvas.DrawBitmap(_bitmap, destino);

            var frame = new SKRect(destino.Left + CropRect.Left * escala, destino.Top + CropRect.Top * escala,
                destino.Left + CropRect.Right * escala, destino.Top + CropRect.Bottom * escala);
            using (var paint = new SKPaint { Style = SKPaintStyle.Stroke, Color = SKColors.White, StrokeWidth = 2 })
            {
                canvas.DrawRect(frame, paint);
            }
        }
    }
}
