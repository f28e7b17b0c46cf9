/*
 * Swaps the native Android text field's background for a transparent drawable, which removes its
 * default underline; the assembly attribute registers this renderer for the
 * ExtendedEntryWithOutLineBehaviour type.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: ResolutionGroupName("SyraBex.ExtendedEntryWithOutBorderRenderer")]
[assembly: ExportRenderer(typeof(SyraBex.Behaviours.ExtendedEntryWithOutLineBehaviour), typeof(SyraBex.Droid.Renderers.ExtendedEntryWithOutLineRenderer))]
namespace SyraBex.Droid.Renderers
{
    public class ExtendedEntryWithOutLineRenderer : EntryRenderer
    {
        public ExtendedEntryWithOutLineRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // The native control exists only after the base call has set it up, so the swap is
            // skipped when there is none.
            if (Control != null)
            {
                Control.Background = new ColorDrawable(Color.Transparent);
            }
        }
    }
}
