/*
 * Provides two attached properties, StrokeColor and FillColor, that paint an Ellipse with solid
 * brushes. Setting either property runs its change callback, which wraps the new color in a
 * SolidColorBrush and assigns it to Stroke or Fill; elements that are not Ellipses are ignored.
 * The OnAttachedTo and OnDetachingFrom overrides only call the base, so adding the behavior itself
 * changes nothing.
 */
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace SyraBex.Behaviors
{
    public class EllipseBehavior : Behavior<Ellipse>
    {
        #region StrokeColorProperty

        /// <summary>
        /// The Transparent default raises no change callback, so an element that never has
        /// StrokeColor set keeps its own Stroke.
        /// </summary>
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.CreateAttached("StrokeColor", typeof(Color), typeof(EllipseBehavior), Color.Transparent, propertyChanged: OnStrokeColorChanged);

        #endregion StrokeColorProperty

        #region FillColorProperty

        public static readonly BindableProperty FillColorProperty =
            BindableProperty.CreateAttached("FillColor", typeof(Color), typeof(EllipseBehavior), Color.Transparent, propertyChanged: OnFillColorChanged);

        #endregion FillColorProperty

        protected override void OnAttachedTo(Ellipse bindable)
        {
            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(Ellipse bindable)
        {
            base.OnDetachingFrom(bindable);
        }

        public static Color GetStrokeColor(BindableObject view)
        {
            return (Color)view.GetValue(StrokeColorProperty);
        }

        public static void SetStrokeColor(BindableObject view, Color value)
        {
            view.SetValue(StrokeColorProperty, value);
        }

        public static Color GetFillColor(BindableObject view)
        {
            return (Color)view.GetValue(FillColorProperty);
        }

        public static void SetFillColor(BindableObject view, Color value)
        {
            view.SetValue(FillColorProperty, value);
        }

        static void OnStrokeColorChanged(BindableObject view, object oldValue, object newValue)
        {
            var ellipse = view as Ellipse;

            if (ellipse is null)
            {
                return;
            }

            var StrokeColor = (Color)newValue;
            // A new brush is created on every change instead of the existing brush being updated.
            ellipse.Stroke = new SolidColorBrush(StrokeColor);
        }

        static void OnFillColorChanged(BindableObject view, object oldValue, object newValue)
        {
            var ellipse = view as Ellipse;

            if (ellipse is null)
            {
                return;
            }

            var FillColor = (Color)newValue;
            ellipse.Fill = new SolidColorBrush(FillColor);
        }
    }
}
