/*
 * Lets the user edit an order's freight value. Initialize loads the incoming "valorFrete"
 * parameter into ValorFrete, the view binds to that property, and SaveFreteCommand navigates back
 * with the current value under the same key so the calling page can read it as the result.
 */
using Prism.Navigation;
using System;
using System.Windows.Input;

namespace SyraBex.ViewModels
{
	public class ViewModelPedidoEditarFrete : BaseViewModel
    {
		public ICommand SaveFreteCommand { get; }

		private decimal valorFrete;
		public decimal ValorFrete
		{
			get { return valorFrete; }
			set
			{
				// Equal values raise no PropertyChanged. Decimal equality ignores scale, so a
				// binding that writes 10.00 over 10.0 does nothing.
				if (Decimal.Equals(valorFrete, value))
					return;

				valorFrete = value;
				OnPropertyChanged();
			}
		}



		public ViewModelPedidoEditarFrete(
			INavigationService navigationService,
			Prism.Services.IPageDialogService alertService,
			Prism.Services.Dialogs.IDialogService dialogService,
			Prism.Events.IEventAggregator eventAggregator,
            SyraBex.Services.ISnackBarService snackBarService,
			SyraBex.Services.IPushWooshService pushWooshService)

			: base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
		{
			SaveFreteCommand = new Prism.Commands.DelegateCommand(SaveFrete);
		}


		public override void Initialize(INavigationParameters parameters)
		{
			ValorFrete = parameters.GetValue<decimal>("valorFrete");
		}

		private async void SaveFrete()
		{
			await NavigationService.GoBackResultAsync(
				this, true,
				("valorFrete", ValorFrete));
		}
	}
}
