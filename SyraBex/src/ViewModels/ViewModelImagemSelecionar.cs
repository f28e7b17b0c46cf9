/*
 * A popup view model whose two commands differ only in the Xamarin.Essentials picker they hand to
 * SelecionarImagem: camera capture or gallery pick. Either way one picker call runs, then the
 * popup closes with the chosen file's path as its result. It reads no navigation parameters.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// The picture source popup (camera or gallery). It always goes back with "pathImage", which is
    /// empty when nothing was picked, so SharedFunction.GetImage ends either way.
    /// </summary>
    public class ViewModelImagemSelecionar : BaseViewModel
    {
        #region Commands

        public ICommand SaveImageCommand { get; }
        public ICommand LibraryImagesCommand { get; }

        #endregion

        public ViewModelImagemSelecionar(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // The picker method is passed, not called, so nothing opens until the command runs.
            SaveImageCommand = CreateCommandAsync(() => SelecionarImagem(MediaPicker.CapturePhotoAsync));
            LibraryImagesCommand = CreateCommandAsync(() => SelecionarImagem(MediaPicker.PickPhotoAsync));
        }

        public override void Initialize(INavigationParameters parameters)
        {
        }

        private async Task SelecionarImagem(Func<MediaPickerOptions, Task<FileResult>> origem)
        {
            // When nothing is chosen, a null FileResult turns into the empty path below, so the
            // caller is still answered.
            var arquivo = await origem(new MediaPickerOptions { Title = "Imagem do Produto" });

            await NavigationService.GoBackResultAsync(this, false, ("pathImage", arquivo?.FullPath ?? ""));
        }
    }
}
