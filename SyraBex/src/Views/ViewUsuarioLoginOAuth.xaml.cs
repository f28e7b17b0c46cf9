/*
 * Code-behind for the OAuth login page: when a view model is bound, it listens for its property
 * changes and fades mainGrid into view once the token is reported as not valid.
 */
using Prism;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Net.Http;
using System.ComponentModel;
using Xamarin.Forms;
using Prism.Navigation;
using Prism.Ioc;
using Prism.Commands;
using SyraBex.ViewModels;
using SyraBex;

namespace SyraBex.Views
{
    public partial class ViewUsuarioLoginOAuth : BaseContentPage
    {
        private ViewModelUsuarioLoginOAuth _viewModel;

        public ViewUsuarioLoginOAuth()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A binding context of any other type gives null, so no handler is attached and
            // _viewModel is cleared.
            var viewModel = this.BindingContext as ViewModelUsuarioLoginOAuth;

            if (viewModel != null)
            {
                viewModel.PropertyChanged += this.ViewModel_PropertyChanged;
            }

            _viewModel = viewModel;
        }

        private async void ViewModel_PropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The string must match the view model's property name exactly, or the fade never
            // runs.
            if (e.PropertyName == "IsTokenoAuthValid")
            {
                // A null or true value leaves the grid as it is; only an explicit false starts the
                // fade.
                if (_viewModel?.IsTokenoAuthValid != null && (bool)_viewModel.IsTokenoAuthValid == false)
                {
                    // Animates mainGrid to full opacity over 500 ms with cubic-in easing.
                    var isCompletou = await mainGrid.FadeTo(1.0, 500, Easing.CubicIn);
                }
            }
        }
    }
}
