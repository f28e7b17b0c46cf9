/*
 * Finds the IBaseContentPage enclosing a view by walking up Parent links; the walk returns null on
 * reaching a parent that isn't a View.
 */
using SyraBex.Views;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public static class ExtendedEntryExtensions
    {
        public static IBaseContentPage GetPage(this View element)
        {
            if (element == null)
                return null;

            var parent = element.Parent;
            if (parent is IBaseContentPage)
                return parent as IBaseContentPage;

            return GetPage(parent as View);
        }
    }
}
