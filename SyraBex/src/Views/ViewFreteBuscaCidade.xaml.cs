/*
 * Page whose code-behind only loads its compiled XAML layout.
 */
using SyraBex.ViewModels;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ViewFreteBuscaCidade : BaseContentPage
{
    public ViewFreteBuscaCidade()
    {
        // Builds XAML-declared controls; must run before using them.
        InitializeComponent();
    }
}
