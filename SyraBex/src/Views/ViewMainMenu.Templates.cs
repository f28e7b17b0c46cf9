using Xamarin.Forms;

namespace SyraBex.Views
{
    public partial class ViewMainMenu
    {
        /// <summary>
        /// The menu tile template the layout's grid reads once.
        /// </summary>
        public DataTemplate TemplateItemMenu => CreateMenuItemTemplate();
    }
}
