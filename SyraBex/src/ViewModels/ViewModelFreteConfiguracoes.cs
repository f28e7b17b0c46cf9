/*
 * Builds the freight settings list from two API reads and keeps the switches on the type rows in
 * step with the server. LoadData fetches every freight and turns each into a FreteContainer row.
 * The first CliqueRetire freight becomes one row, other non-Padrao freights become type rows, and
 * Padrao freights become priced rows. It then fetches the freight types to decide
 * CanCadastrarFretes. Type rows hold MudaStatusFrete as their ActionActivate, so changing a row's
 * Ativo sends a PUT. Commands share CanRunCommand as a busy flag, and coming back from the new or
 * edit page with a refresh flag reloads the list.
 */
#nullable enable
using Prism.Commands;
using System;
using SyraBex.Core.Domain;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using CalbeMex.Entities.Fretes;
using CalbeMex.Entities.TipoFretes;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.ApiAccess;
using Prism.Events;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
	public class ViewModelFreteConfiguracoes : BaseViewModel
	{
		/// <summary>
		/// Backing field for FreteObjects; it stays null until LoadData first reaches its
		/// assignment.
		/// </summary>
		private ObservableCollection<FreteContainer>? freteObjects;

		public ICommand NovoFreteCommand { get; }
		public ICommand MudaStatusFreteCommand { get; }
		public ICommand EditarFreteCommand { get; }
		public ICommand NavigateToConfiguracoesCliqueRetireCommand { get; }

		/// <summary>
		/// Starts true, so registering is allowed until LoadData has read the type list.
		/// </summary>
		private bool m_CanCadastrarFretes = true;
		private ObservableCollection<TipoFrete> m_TipoFretes = new ObservableCollection<TipoFrete>();

		public ViewModelFreteConfiguracoes(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
			:base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
		{
			// Commands built with ObservesProperty have no can-execute delegate, so they stay
			// executable and only re-raise CanExecuteChanged when CanRunCommand changes; the
			// guards inside the methods are what block re-entry.
			NovoFreteCommand = new DelegateCommand(NovoFrete)
				.ObservesProperty(() => CanRunCommand);

			EditarFreteCommand = new DelegateCommand<FreteContainer>(EditarFrete)
				.ObservesProperty(() => CanRunCommand);

			// Reloading while a load is running does nothing, because of LoadData's IsBusy guard.
			ReloadDataCommand = new DelegateCommand(async () => await LoadData())
				.ObservesProperty(() => CanRunCommand);

			MudaStatusFreteCommand = new DelegateCommand<FreteContainer>(MudaStatusFrete)
				.ObservesProperty(() => CanRunCommand);

			// This is the only command here that is actually disabled while CanRunCommand is
			// false, through ObservesCanExecute.
			NavigateToConfiguracoesCliqueRetireCommand = new DelegateCommand(NavigateToConfiguracoesCliqueRetire)
				.ObservesCanExecute(()=> CanRunCommand);
		}

		/// <summary>
		/// Runs from the command and from a type row's ActionActivate, which fires after Ativo has
		/// already changed, so frete.Ativo holds the new value to send.
		/// </summary>
		private async void MudaStatusFrete(FreteContainer frete)
		{
			// This guard also absorbs the second call raised when a failed toggle reverts Ativo
			// below, because CanRunCommand is still false then, so the revert is not sent.
			if (!CanRunCommand) return;

			try
			{
				CanRunCommand = false;

				// For example, switching a row on sends the body { Value = true } to
				// frete/{Id}/alternarFreteAtivo.
				var returData = new {
					Value = frete.Ativo
				};

				var partial = await Put<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Frete), $"frete/{frete.Id}/alternarFreteAtivo", returData)
					.ConfigureAwait(false);

				// A false result flips the row's Ativo back to its previous value.
				if (!await ResolveResult(partial, "Não foi possível alterar o status neste momento.\r\n\r\nPor favor, tente novamente em alguns instantes")
					.ConfigureAwait(false))
				{
					frete.Ativo = !frete.Ativo;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Also runs after an exception, which is swallowed and leaves Ativo at its new
				// value.
				CanRunCommand = true;
			}
		}

		private async void NovoFrete()
		{
			CanRunCommand = false;

			await NavigationService.TryNavigateAsync("ViewFreteNovoStep1");

			CanRunCommand = true;
		}

		private async void EditarFrete(FreteContainer freteContainer)
		{
			CanRunCommand = false;

			// Passes the row's Frete through Clone<FreteLocal> under the "frete" key, which
			// ViewModelFreteEdicao.Initialize reads.
			var navParams = new NavigationParameters
			{
				{"frete", freteContainer.Frete.Clone<FreteLocal>()}
			};

			await NavigationService.TryNavigateAsync("ViewFreteEdicao", navParams);

			CanRunCommand = true;
		}

		public override async void NavigatedTo(INavigationParameters parameters)
		{
			base.NavigatedTo(parameters);
		
			var navigationMode = parameters.GetNavigationMode();

			switch (navigationMode)
			{

				case NavigationMode.Back:
					// The edit page goes back with GoBackResultAsync(this, true) after a save
					// answered Ok, so only a reported save reloads here.
					if (parameters.GetPreviousModelName() == "ViewModelFreteNovo" || parameters.GetPreviousModelName() == "ViewModelFreteEdicao")
					{
						if (parameters.GetIsRefreshList())
						{
							await LoadData();
						}
					}

					break;
			}
		}

		public override async void Initialize(INavigationParameters parameters)
		{
			await LoadData();
		}

		/// <summary>
		/// Rows are built in a temporary list, so the bound collection is replaced once at the end
		/// and not filled item by item.
		/// </summary>
		private async Task LoadData()
		{
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				ObservableCollection<FreteContainer> _tempList = new ObservableCollection<FreteContainer>();

				var result = await Get<ServiceResponseResult<ObservableCollection<Frete>>>(SharedFunction.GetUrlApi(UrlApiBase.Frete), "frete");

				if (result?.Result != null)
				{
					// Only the first CliqueRetire freight becomes a row; the two filters below
					// exclude that type, so any further ones are dropped.
					var cr = result.Result.FirstOrDefault(t => t.Tipo == EFreteTipo.CliqueRetire);

					if (cr != null)
						_tempList.Add(new FreteContainer(NavigationService, FreteContainerType.CliqueRetire)
						{
							Id = cr.Id,
							Nome = cr.Nome,
							Requirido = cr.Obrigatorio,
							Ativo = cr.Ativo
						});

					// Every type other than Padrao and CliqueRetire becomes a TipoFrete row with
					// MudaStatusFrete as its callback and no Frete entity attached.
					var f1 = result.Result.Where(t => t.Tipo != EFreteTipo.Padrao && t.Tipo != EFreteTipo.CliqueRetire)
													.Select(t => new FreteContainer(NavigationService, FreteContainerType.TipoFrete, null, MudaStatusFrete)
													{
														Id = t.Id,
														Nome = t.Nome,
														Requirido = t.Obrigatorio,
														Ativo = t.Ativo
													});

					_tempList.AddRange(f1);

					// Padrao freights become Frete rows that carry the entity for editing. Valor
					// shows the first entry of Valores, and Id is not set, so it stays 0.
					var f2 = result.Result.Where(t => t.Tipo == EFreteTipo.Padrao)
													.Select(ef => new FreteContainer(NavigationService,
														FreteContainerType.Frete,
														ef)
													{
														Nome = ef.Nome,
														Valor = ef.Valores.FirstOrDefault().Valor,
														Ativo = ef.Ativo
													});

					_tempList.AddRange(f2);
				}

				var freteApplyResult = await Get<ServiceResponseResult<ObservableCollection<TipoFrete>>>(SharedFunction.GetUrlApi(UrlApiBase.Frete), "frete/tipo");

				TipoFretes = await ResolveResult(freteApplyResult);
				OnPropertyChanged(nameof(CanCadastrarFretes));

				// OrderBy is stable, so rows are grouped by ascending FreteContainerType and keep
				// their insertion order within each group.
				FreteObjects = new ObservableCollection<FreteContainer>(_tempList.OrderBy(T => T.Tipo));

				// Registering is allowed only when the type list has an entry whose Id equals
				// (int)EFreteTipo.Padrao; a null list gives false.
				CanCadastrarFretes = TipoFretes?.Any(tf => tf.Id == (int)EFreteTipo.Padrao) ?? false;
			}
			catch (Exception)
			{
			}
			finally
			{
				// Failures are swallowed, and whatever was assigned before the failure stays;
				// IsBusy is cleared in every case so later loads can run.
				IsBusy = false;
			}
		}

		public async void NavigateToConfiguracoesCliqueRetire()
		{
			CanRunCommand = false;

			await NavigationService.TryNavigateAsync("ViewConfiguracoesCliqueRetire");

			CanRunCommand = true;
		}


		public bool CanCadastrarFretes
		{
			get => m_CanCadastrarFretes;
			set
			{
				if (m_CanCadastrarFretes == value)
					return;

				m_CanCadastrarFretes = value;
				OnPropertyChanged(nameof(CanCadastrarFretes));
			}
		}

		public ObservableCollection<TipoFrete> TipoFretes
		{
			get => m_TipoFretes;
			set
			{
				// object.Equals compares references here, so a new collection with the same items
				// still counts as a change.
				if (object.Equals(TipoFretes, value))
					return;

				m_TipoFretes = value;
				// CanCadastrarFretes is raised here too, although its value only changes when
				// LoadData sets it.
				OnPropertyChanged(nameof(CanCadastrarFretes));
				OnPropertyChanged(nameof(TipoFretes));
			}
		}
		
		public ObservableCollection<FreteContainer>? FreteObjects
		{
			get => freteObjects;
			set
			{
				if (object.Equals(FreteObjects, value))
					return;

				// Tipos and Fretes are computed from this collection, so their change events are
				// raised together with it.
				freteObjects = value;
				OnPropertyChanged(nameof(Tipos));
				OnPropertyChanged(nameof(Fretes));
				OnPropertyChanged(nameof(FreteObjects));
			}
		}

		/// <summary>
		/// Each read builds a new filtered collection, so bindings see a new list only when the
		/// FreteObjects setter raises Tipos.
		/// </summary>
		public ObservableCollection<FreteContainer> Tipos
		{
			get
			{
				if (FreteObjects == null)
					return new ObservableCollection<FreteContainer>();

				return new ObservableCollection<FreteContainer>(FreteObjects.Where(f => f.Tipo == FreteContainerType.Padrao 
				                                                                         || f.Tipo == FreteContainerType.CliqueRetire));
			}
		}

		public ObservableCollection<FreteContainer> Fretes
		{
			get
			{
				if (FreteObjects == null)
					return new ObservableCollection<FreteContainer>();

				// The CliqueRetire row passes both this filter and the one in Tipos, so it appears
				// in both lists.
				return new ObservableCollection<FreteContainer>(FreteObjects.Where(f =>
					f.Tipo == FreteContainerType.Frete || f.Tipo == FreteContainerType.CliqueRetire));
			}
		}


	}

	/// <summary>
	/// One row of the settings list. Tipo, Frete and ActionActivate are fixed at construction, and
	/// any later change of Ativo calls ActionActivate with the row.
	/// </summary>
	public class FreteContainer : BaseDomain
	{
		/// <summary>
		/// True only while the constructor runs. Assignments made in an object initializer run
		/// after the constructor, with this flag already false.
		/// </summary>
		private bool m_OnLoading = true;

		private int m_Id;
		private string m_Nome;
		private bool m_Ativo;
		private bool m_Requirido;
		private decimal m_Valor;
		private bool m_CanEdit = true;

		public FreteContainer(INavigationService navigationService, FreteContainerType tipo,
			Frete? frete = null, Action<FreteContainer>? actionActivate = null)
		{
			m_OnLoading = true;

			EditTipoFreteCommand = new DelegateCommand(EditTipoFrete)
				.ObservesProperty(() => CanEdit);

			NavigationService = navigationService;
			Tipo = tipo;
			Frete = frete;
			ActionActivate = actionActivate;

			m_OnLoading = false;
		}

		/// <summary>
		/// The base event is raised first. The callback fires only for Ativo and only once the
		/// constructor has finished.
		/// </summary>
		protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if (m_OnLoading) return;

			if (propertyName == nameof(Ativo))
				ActionActivate?.Invoke(this);
		}

		private async void EditTipoFrete()
		{
			// CanEdit is cleared while the navigation runs and set again afterwards, and
			// EditTipoFreteCommand observes it.
			CanEdit = false;
			await NavigationService.TryNavigateAsync("ViewModelFreteConfiguracoes");
			CanEdit = true;
		}

		public int Id
		{
			get => m_Id;
			set
			{
				if (m_Id == value)
					return;

				m_Id = value;
				OnPropertyChanged(nameof(Id));
			}
		}

		public FreteContainerType Tipo { get; }

		public Frete? Frete { get; }

		public Action<FreteContainer>? ActionActivate { get; }

		public string Nome
		{
			get => m_Nome;
			set
			{
				// The comparison is ordinal, so a change in letter case alone counts as a change
				// and raises the event.
				if (string.Equals(m_Nome, value, StringComparison.Ordinal))
					return;

				m_Nome = value;
				OnPropertyChanged(nameof(Nome));
			}
		}

		public bool Ativo
		{
			get => m_Ativo;
			set
			{
				if (m_Ativo == value)
					return;

				m_Ativo = value;
				OnPropertyChanged(nameof(Ativo));
			}
		}

		public bool Requirido
		{
			get => m_Requirido;
			set
			{
				if (m_Requirido == value)
					return;

				m_Requirido = value;
				OnPropertyChanged(nameof(Requirido));
			}
		}

		public decimal Valor
		{
			get => m_Valor;
			set
			{
				if (decimal.Equals(m_Valor, value))
					return;

				m_Valor = value;
				OnPropertyChanged(nameof(Valor));
			}
		}

		public ICommand EditTipoFreteCommand { get; }

		public bool CanEdit
		{
			get => m_CanEdit;
			// The setter is private, so only EditTipoFrete changes CanEdit.
			private set
			{
				if (m_CanEdit == value)
					return;

				m_CanEdit = value;
				OnPropertyChanged(nameof(CanEdit));
			}
		}

		public INavigationService NavigationService { get; }
	}
}
