/*
 * Code-behind for a Frame whose content comes entirely from its paired XAML, compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ViewListSelectionDialog : Frame
    {
        public ViewListSelectionDialog()
        {
            // Builds the XAML-defined children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
