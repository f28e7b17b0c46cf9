using Xamarin.Forms;

namespace SyraBex.Views
{
    public partial class ViewConfiguracoesCliqueRetire
    {
        /// <summary>
        /// The pickup-point row template the layout's list reads once.
        /// </summary>
        public DataTemplate TemplateLocker => CreateLockerItemTemplate();
    }
}
