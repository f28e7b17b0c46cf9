/*
 * Draws a circle with SkiaSharp on a canvas with a requested size of 200 by 200. Changes to Color,
 * BorderColor, BorderWidth, Width or Height pass through the OnPropertyChanged override, which
 * asks for a repaint. OnPaintSurface then draws a stroked circle in Color and fills the same
 * circle in BorderColor on top of it.
 */
using System.Runtime.CompilerServices;
using SkiaSharp;
using Xamarin.Forms;
using SkiaSharp.Views.Forms;

namespace SyraBex.CustomControls
{
    public class ColorBallControll : SKCanvasView
    {
        public ColorBallControll()
        {
            WidthRequest = 200;
             HeightRequest = 200;
        }

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create("Color", typeof(Color), typeof(ColorBallControll), Color.FromHex("#000000"));

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set
            {
                if (Color == value)
                    return;

                SetValue(ColorProperty, value);
                OnPropertyChanged("Color");
            }
        }

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create("BorderColor", typeof(Color), typeof(ColorBallControll), Color.FromHex("#70CBE6"));

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set
            {
                if (BorderColor == value)
                    return;

                SetValue(BorderColorProperty, value);
                OnPropertyChanged("BorderColor");
            }
        }

        /// <summary>
        /// Used both as the stroke width in pixels and as the margin subtracted when sizing the
        /// circle.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create("BorderWidth", typeof(float), typeof(ColorBallControll), 4f);

        public float BorderWidth
        {
            get { return (float)GetValue(BorderWidthProperty); }
            set
            {
                if (BorderWidth == value)
                    return;

                SetValue(BorderWidthProperty, value);
                OnPropertyChanged("BorderWidth");
            }
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Width and Height are included so that a resized view redraws the circle at its new
            // size.
            if (propertyName == ColorProperty.PropertyName ||
                propertyName == BorderColorProperty.PropertyName ||
                propertyName == BorderWidthProperty.PropertyName ||
                propertyName == WidthProperty.PropertyName ||
                propertyName == HeightProperty.PropertyName)
            {
                InvalidateSurface();
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            var info = e.Info;
            var surface = e.Surface;
            var canvas = surface.Canvas;

            // Clearing first removes the previous frame, because every repaint draws onto the same
            // surface.
            canvas.Clear();

            var paint = new SKPaint
            {
                IsAntialias = true,
                Style = SKPaintStyle.Stroke,
                StrokeWidth = BorderWidth,
                Color = Color.ToSKColor()
            };

            // The circle is fitted to the shorter side minus one stroke width. Example: on a 200
            // by 100 pixel surface with width 4, radius = (100 - 4) / 2 = 48.
            var radius = (float)(System.Math.Min(info.Width - BorderWidth, info.Height - BorderWidth) / 2.0f);

            // The center is offset by half a stroke so the outer edge of the stroke touches the
            // top-left corner. With radius 48 and width 4 the center is (50, 50). X and Y are the
            // same, so on a wide surface the circle sits at the left.
            var centerOfCanvas = (float)(radius + BorderWidth / 2f);

             canvas.DrawCircle(centerOfCanvas, centerOfCanvas, radius, paint);

            // The same paint object is reused. The fill is drawn after the stroke and covers the
            // inner half of the stroke.
            paint.Style = SKPaintStyle.Fill;
            paint.Color = BorderColor.ToSKColor();
            canvas.DrawCircle(centerOfCanvas, centerOfCanvas, radius, paint);
        }
    }
}
