/*
 * A BasePopupPage subclass whose constructor only loads its XAML-defined layout.
 */
namespace SyraBex.Views.Dialogs
{
    public partial class ViewDialogCadastrarCliente : BasePopupPage
    {
        public ViewDialogCadastrarCliente()
        {
            // Builds the paired XAML's elements, which are unset until this runs.
            InitializeComponent();
        }
    }
}
