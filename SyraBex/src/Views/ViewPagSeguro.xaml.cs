/*
 * Each time this page appears, it gets its view model and, when that view model is a
 * ViewModelPagSeguro, awaits its payment-settings check.
 */
using System;
using SyraBex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Views;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPagSeguro : BaseContentPage
    {
        public ViewPagSeguro()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            // The "as" cast gives null when no view model is set or it is another type, and then
            // the check is skipped.
            var viewModel = GetViewModel() as ViewModelPagSeguro;
            if (viewModel != null)
            {
                await viewModel.CheckPaymentSettings();
            }
        }
    }
}
