/*
 * Draws a name's initials, centred, on the canvas surface of the inherited control. Setting Text,
 * TextColor or any of the listed colour, border or size properties reaches OnPropertyChanged,
 * which invalidates the surface. The repaint draws the base first, reduces Text to at most two
 * letters in GetInitials, and sizes the letters from the surface height.
 */
using System;
using System.Runtime.CompilerServices;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class InitialsView : ColorBallControll
    {

        #region Properties

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set
            {
                if (TextColor == value) return;

                SetValue(TextColorProperty, value);
                OnPropertyChanged();
            }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // Case is ignored here, so setting "Ann Lee" over "ann lee" is skipped and the
                // drawn initials keep the earlier casing.
                if (string.Equals(Text, value, StringComparison.OrdinalIgnoreCase)) return;

                SetValue(TextProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Splits only on spaces and keeps letter case: "Ada  King Lovelace" gives "AL", and "Ada"
        /// gives "A".
        /// </summary>
        private string GetInitials(string name)
        {
            if (string.IsNullOrEmpty(name)) return string.Empty;

            var splits = name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if (splits.Length == 1) //One name
            {
                return splits[0][0].ToString();
            }
            else if (splits.Length > 1) //Two names or more
            {
                return splits[0][0].ToString() + splits[splits.Length - 1][0].ToString();
            }

            // Reached when the text holds only spaces, because RemoveEmptyEntries leaves no parts.
            return string.Empty;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == ColorProperty.PropertyName ||
                propertyName == BorderColorProperty.PropertyName ||
                propertyName == BorderWidthProperty.PropertyName ||
                propertyName == WidthProperty.PropertyName ||
                propertyName == HeightProperty.PropertyName ||
                propertyName == TextProperty.PropertyName ||
                propertyName == TextColorProperty.PropertyName)
            {
                // Each of these properties changes what is painted, so the surface is marked for a
                // fresh OnPaintSurface.
                InvalidateSurface();
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            // The base paints first so the initials land on top of it.
            base.OnPaintSurface(e);

            var info = e.Info;
            var canvas = e.Surface.Canvas;

            var initials = GetInitials(Text);

            // A height of 100 gives 100 / 2 - 5 = 45; heights below 10 give a size of zero or
            // less.
            var textSize = (int)e.Info.Height / 2 - 5;

            using (var paint = new SkiaSharp.SKPaint())
            {
                paint.TextSize = textSize;
                paint.IsAntialias = true;
                paint.Color = TextColor.ToSKColor();
                paint.IsStroke = false;
                paint.StrokeWidth = 3;
                paint.TextAlign = SkiaSharp.SKTextAlign.Center;

                var placeInCenterX = info.Width / 2f;
                // This is the text baseline, set below the middle so the letters sit roughly
                // centred: height 100 and size 45 give 50 + 22.5 - 5 = 67.5.
                var placeInCenterY = info.Height / 2f + textSize / 2f - 5;

                canvas.DrawText(initials, placeInCenterX, placeInCenterY, paint);
            }
        }

        #endregion

        #region Bindable Properties

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(
                propertyName: nameof(TextColor),
                returnType: typeof(Color),
                declaringType: typeof(InitialsView),
                defaultValue: Color.Black);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(
                propertyName: nameof(Text),
                returnType: typeof(string),
                declaringType: typeof(InitialsView),
                defaultValue: string.Empty);

        #endregion
    }
}
