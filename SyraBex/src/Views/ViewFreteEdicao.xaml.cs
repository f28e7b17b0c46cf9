/*
 * Code-behind for a XAML page that scrolls its scroll view to put an expander at the top whenever
 * that expander's size changes while it is open.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFreteEdicao : BaseContentPage
    {
        public ViewFreteEdicao()
        {
            InitializeComponent();
        }


        private void Expander_SizeChanged(object sender, EventArgs e)
        {
            // Size also changes on collapse, so only an open expander scrolls.
            if ((sender as Expander).IsExpanded)
            {
                ScrollViewExpanders.ScrollToAsync(sender as Expander, ScrollToPosition.Start, true);
            }
        }



    }
}
