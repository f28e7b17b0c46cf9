/*
 * Edits one freight passed from the list page and saves it back with a PUT. Initialize takes the
 * FreteLocal sent under "frete" and wraps its Cidades in an ObservableCollection, which the add,
 * remove and sort casts depend on. It also loads the states and turns a zero value or zero
 * deadline into the free-freight and no-deadline options. Cities come from a search page:
 * ShowCidades sends the chosen state there, and NavigatedTo adds the city that page returns and
 * sorts the list by name.
 */
#nullable enable
using CalbeMex.Entities.Cidades;
using CalbeMex.Entities.Estados;
using CalbeMex.Entities.Fretes;
using Prism.Commands;
using Prism.Services.Dialogs.Popups;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.Core.Domain;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.ApiAccess;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
	public class ViewModelFreteEdicao : BaseViewModel
	{
		private FreteLocal? m_MainObject;

		public ICommand SalvarDadosCommand { get; }
		public ICommand ShowCidadesCommand { get; }
		public ICommand RemoveCidadeCommand { get; }

		private ObservableCollection<Cidade>? m_CidadesTemp = new ObservableCollection<Cidade>();
		private ObservableCollection<Estado>? m_Estados = new ObservableCollection<Estado>();

		public ViewModelFreteEdicao(PopupDialogService popupDialogService, INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
			: base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
		{
			SalvarDadosCommand = new DelegateCommand(SalvarDados)
				.ObservesProperty(() => CanRunCommand);

			ShowCidadesCommand = new DelegateCommand(ShowCidades)
				.ObservesProperty(() => CanRunCommand);

			RemoveCidadeCommand = new DelegateCommand<Cidade>(RemoveCidade)
				.ObservesProperty(() => CanRunCommand);

			PopupDialogService = popupDialogService;
		}

		/// <summary>
		/// The cast relies on Initialize having replaced Cidades with an ObservableCollection;
		/// removing a city that is not in the list leaves the list unchanged.
		/// </summary>
		private void RemoveCidade(Cidade? cidade)
		{
			CanRunCommand = false;

			(MainObject?.Cidades as ObservableCollection<Cidade>)!.Remove(cidade);

			CanRunCommand = true;
		}

		/// <summary>
		/// Sorts in place with Move, so the bound list gets move notifications. For example, [C, A,
		/// B] becomes [A, C, B] after moving A to 0, then [A, B, C] after moving B to 1, and C is
		/// already at 2.
		/// </summary>
		private void SortCidades()
		{
			var tmp = new List<Cidade>(MainObject!.Cidades!.OrderBy(c => c.Nome));
			var oc = MainObject!.Cidades as ObservableCollection<Cidade>;

			for (var i = 0; i < tmp.Count; i++)
				oc?.Move(oc.IndexOf(tmp[i]), i);
		}

		private async void ShowCidades()
		{
			CanRunCommand = false;

			// The state is matched by Id against the loaded Estados, so no state selected, or a
			// state missing from that list, leads to the alert.
			var estadoSelecionado = Estados?.FirstOrDefault(e => e.Id == MainObject!.Estado?.Id);

			if (estadoSelecionado == null)
			{
				await AlertService.DisplayAlertAsync("Você precisa selecionar um estado!");
			}
			else
			{
				var navParams = new NavigationParameters
				{
					{ "estadoselecionado", estadoSelecionado }
				};

				await NavigationService.TryNavigateAsync("ViewFreteBuscaCidade", navParams);
			}

			CanRunCommand = true;
		}

		public ObservableCollection<Cidade>? CidadesTemp
		{
			get => m_CidadesTemp;
			set
			{
				if (object.Equals(CidadesTemp, value))
					return;

				m_CidadesTemp = value;
				OnPropertyChanged(nameof(CidadesTemp));
			}
		}

		/// <summary>
		/// Saving goes back to the list with a refresh flag only when the server answers
		/// Ok. Other non-null responses leave the user on the page with no alert.
		/// </summary>
		private async void SalvarDados()
		{
			CanRunCommand = false;

			if (await Validate())
			{
				// A checked option overrides the typed value: with FreteGratis true and
				// ValorEntrega 15, Valor is sent as 0. Prazo works the same way with
				// SemPrazoEntrega, and IdEstado is 0 when no state is set.
				var objeto = new AtualizarFrete
				{
					Nome = MainObject!.Nome,
					Regiao = MainObject.Regiao,
					Prazo = MainObject.SemPrazoEntrega ? 0 : MainObject.PrazoEntrega,
					Valor = MainObject.FreteGratis ? decimal.Zero : MainObject.ValorEntrega,
					IdEstado = MainObject.Estado?.Id ?? 0,
					IdCidades = new List<int>(from c in MainObject.Cidades select c.Id),
					Ativo = MainObject.Ativo
				};

				// Put receives a callback that does nothing with the result.
				static void Result(ApiAccess.ServiceResult<ServiceResponse> result)
				{
				}

				var response = await Put<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Frete), $"frete/{MainObject.Id}",
						objeto, Result, true);

				if (response != null)
				{

					if (response.Code == ServiceResponseCode.Ok)
					{
						await NavigationService.GoBackResultAsync(this, true);
					}
				}
				else
				{
					// Only a null response shows this alert.
					await AlertService.DisplayAlertAsync("Houve um problema ao salvar o novo frete.\r\n\r\nPor favor, tente novamente em alguns instantes.");
				}
			}

			// Reached after validation failures as well, so the commands are released again in
			// every path.
			CanRunCommand = true;
		}

		public FreteLocal MainObject
		{
			// The null-forgiving getter returns null until Initialize assigns the object.
			get => m_MainObject!;
			set
			{
				if (object.Equals(m_MainObject, value))
					return;

				m_MainObject = value;
				OnPropertyChanged(nameof(MainObject));
			}
		}

		public PopupDialogService PopupDialogService { get; }

		public override async void Initialize(INavigationParameters parameters)
		{
			if (parameters.ContainsKey("frete"))
			{
				MainObject = parameters.GetValue<FreteLocal>("frete");
			}

			MainObject.Cidades = new ObservableCollection<Cidade>(MainObject.Cidades);

			var result = await Get<ServiceResponseResult<ObservableCollection<Estado>>>(SharedFunction.GetUrlApi(UrlApiBase.Frete), "estado");

			Estados = await ResolveResult(result);

			// Mapping zeros to the options lets Validate accept a freight loaded with a zero value
			// or deadline without the user ticking anything.
			if (MainObject.ValorEntrega == decimal.Zero)
			{
				MainObject.FreteGratis = true;
			}

			if (MainObject.PrazoEntrega == 0)
			{
				MainObject.SemPrazoEntrega = true;
			}
		}


		public override void NavigatedTo(INavigationParameters parameters)
		{
			var navigationMode = parameters.GetNavigationMode();

			switch (navigationMode)
			{

				case NavigationMode.Back:
					// Only a return from the city search page is handled, and a city is added only
					// when that page set the refresh flag.
					if (parameters.GetPreviousModelName() != "ViewModelFreteBuscaCidade") break;

					if (parameters.GetIsRefreshList())
					{
						var c = parameters.GetValue<Cidade>("cidadeselecionada");

						(MainObject.Cidades as ObservableCollection<Cidade>)!.Add(c);

						SortCidades();
					}

					break;
			}
		}

		public ObservableCollection<Estado>? Estados
		{
			get => m_Estados;
			set
			{
				if (object.Equals(m_Estados, value))
					return;

				m_Estados = value;
				OnPropertyChanged(nameof(Estados));
			}
		}

		/// <summary>
		/// Checks run in order, and the first failure shows its alert and returns false; for
		/// example, an empty name together with no cities shows only the name alert.
		/// </summary>
		private async Task<bool> Validate()
		{
			if (MainObject!.Nome.IsNullOrEmpty())
			{
				await AlertService.DisplayAlertAsync("Você precisa informar um nome para o frete!");

				return false;
			}

			// Only the Especifica region needs at least one city; other regions pass with an empty
			// list.
			if (MainObject.Regiao == EFreteRegiao.Especifica && !MainObject.Cidades.Any())
			{
				await AlertService.DisplayAlertAsync("Você precisa incluir uma ou mais cidades na lista!");

				return false;
			}

			if (MainObject.PrazoEntrega == 0 && !MainObject.SemPrazoEntrega)
			{
				await AlertService.DisplayAlertAsync("Informe o prazo de entrega ou selecione a opção \"Sem prazo de entrega\".");

				return false;
			}

			if (MainObject.ValorEntrega == decimal.Zero && !MainObject.FreteGratis)
			{
				await AlertService.DisplayAlertAsync("Informe o valor do frete ou selecione a opção \"Frete grátis\".");

				return false;
			}

			return true;
		}



	}
}
