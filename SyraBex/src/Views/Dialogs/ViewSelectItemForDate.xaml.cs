/*
 * Frame subclass whose content is built from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewSelectItemForDate : Xamarin.Forms.Frame
    {
        public ViewSelectItemForDate()
        {
            // Without this call, the XAML-declared children and named elements stay unset.
            InitializeComponent();
        }
    }
}
