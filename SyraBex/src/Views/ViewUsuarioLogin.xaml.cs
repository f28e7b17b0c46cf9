using System;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewUsuarioLogin : BaseContentPage
    {
        bool canExecute = true;

        public ViewUsuarioLogin()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        void DevModeTransitionEvent(object sender, EventArgs e)
        {
            if (!canExecute) return;

#if DEBUG
            RaiseDevModeStack();
#endif
        }

        async void RaiseDevModeStack()
        {
            // Faz a troca do stack para o stack de modo de desenvolvedor
            normalStack.IsVisible = false;
            devModeStack.IsVisible = true;

            // Faz a animação de fade in de 1 segundo
            Animation animation = new Animation(v => devModeStack.Opacity = v, 0, 1);

            animation.Commit(this, "devModeStackAnimation", 16, 1000, Easing.CubicIn, (v, c) => devModeStack.Opacity = 1, () => false);

            await DisplayAlert("ATENÇÃO", "Você entrou no modo desenvolvedor. Este é um modo debug então, tome muito cuidado para não alterar informações dos usuários !", "OK");
        }
    }
}
