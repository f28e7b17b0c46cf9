/*
 * Cross-fades between the button stack and the activity indicator whenever the indicator's
 * IsRunning value changes, hiding the buttons while work runs and restoring them afterwards.
 */
using SyraBex.ViewModels;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewMercadoPago : BaseContentPage
    {
        public ViewMercadoPago()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent is required because the named controls do not
            // exist before it runs.
            ActivityIndicatorMercadoPago.PropertyChanged += ActivityIndicatorMercadoPago_PropertyChanged;
        }

        async void ActivityIndicatorMercadoPago_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged fires for every property, including the Opacity changes FadeTo
            // makes, so only IsRunning is acted on.
            if(e.PropertyName == nameof(ActivityIndicatorMercadoPago.IsRunning))
            {
                if (ActivityIndicatorMercadoPago.IsRunning)
                {
                    // Each fade is awaited, so the buttons vanish in 250 ms before the indicator
                    // appears over 500 ms.
                    await StackButtons.FadeTo(0, 250, Easing.CubicOut);
                    await ActivityIndicatorMercadoPago.FadeTo(1, 500, Easing.CubicIn);
                }
                else
                {
                    await ActivityIndicatorMercadoPago.FadeTo(0, 250, Easing.CubicOut);
                    await StackButtons.FadeTo(1, 500, Easing.CubicIn);
                }
            }
        }
    }
}
