using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomViewFooterFloatButton : ContentView
    {
        /// <summary>
        /// The XAML makes this view transparent and 80 high, reserving footer space for the
        /// floating button.
        /// </summary>
        public CustomViewFooterFloatButton()
        {
            InitializeComponent();
        }
    }
}
