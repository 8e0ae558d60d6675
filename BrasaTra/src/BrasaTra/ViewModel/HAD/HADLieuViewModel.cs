/*
 * Builds the HAD location tab: the constructor loads data from one HADService instance and builds
 * four accordion sections in a fixed order (patient region map, legal status list, entry mode pie,
 * exit mode pie), appending each to the inherited ListAccordion. Each section is an
 * AccordionViewModel that is passed as owner to its content view model (map, list or pie chart).
 * All four initializers read the shared service field, so it must be assigned first. Data is
 * fetched once, during construction only.
 */
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.Service.Concrete;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using System;
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;
using System.Collections.ObjectModel;
using BrasaTra.Utilities;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Command;

namespace BrasaTra.ViewModel.HAD
{
	public class HADLieuViewModel : TabPageViewModel
	{
		#region Champs
		private MapViewModel _regionMapVM;

		public MapViewModel RegionMapVM
		{
			get { return _regionMapVM; }
			set
			{
				_regionMapVM = value;
				OnPropertyChanged("RegionMapVM");
			}
		}

		private PieChartViewModel _modeEntreeChartVM;

		public PieChartViewModel ModeEntreeChartVM
		{
			get { return _modeEntreeChartVM; }
			set
			{
				_modeEntreeChartVM = value;
				OnPropertyChanged("ModeEntreeChartVM");
			}
		}
		private PieChartViewModel _modeSortieChartVM;

		public PieChartViewModel ModeSortieChartVM
		{
			get { return _modeSortieChartVM; }
			set
			{
				_modeSortieChartVM = value;
				OnPropertyChanged("ModeSortieChartVM");
			}
		}
		/// <summary>
		/// Created in the constructor before any initializer runs; every Initialize method calls it
		/// to fetch its section's data.
		/// </summary>
		private HADService service;
		private string _tauxRecoursInfoLabel;

		#endregion Champs
		#region Properties

		public AccordionViewModel RegionVM
		{
			get { return _regionVM; }
			set
			{
				_regionVM = value;
				OnPropertyChanged("RegionVM");
			}
		}
		private AccordionViewModel _regionVM;

		public AccordionViewModel StatutJuridiqueVM
		{
			get { return _statutJuridique; }
			set
			{
				_statutJuridique = value;
				OnPropertyChanged("StatutJuridiqueVM");
			}
		}
		private AccordionViewModel _statutJuridique;

		public AccordionViewModel ModeEntreeVM
		{
			get { return _modeEntree; }
			set
			{
				_modeEntree = value;
				OnPropertyChanged("ModeEntreeVM");
			}
		}
		private AccordionViewModel _modeEntree;

		public AccordionViewModel ModeSortieVM
		{
			get { return _modeSortie; }
			set
			{
				_modeSortie = value;
				OnPropertyChanged("ModeSortieVM");
			}
		}
		private AccordionViewModel _modeSortie;

		public ThreeStateButtonElement StatutJuridiqueToggle
		{
			get { return _statutJuridiqueToggle; }
			set
			{
				_statutJuridiqueToggle = value;
				OnPropertyChanged("StatutJuridiqueToggle");
			}
		}
		private ThreeStateButtonElement _statutJuridiqueToggle;

		public CustomListViewModel StatutJuridiqueListVM
		{
			get { return _statutJuridiqueListVM; }
			set
			{
				_statutJuridiqueListVM = value;
				OnPropertyChanged("StatutJuridiqueListVM");
			}
		}
		private CustomListViewModel _statutJuridiqueListVM;

		public string TauxRecoursInfoLabel
		{
			get { return _tauxRecoursInfoLabel; }
			set { _tauxRecoursInfoLabel = value; OnPropertyChanged("TauxRecoursInfoLabel"); }
		}
		#endregion Properties

		/// <summary>
		/// The call order sets the order of sections in ListAccordion. If one initializer throws,
		/// the catch logs it and the later sections are never added, so the tab shows only the
		/// sections built before the failure.
		/// </summary>
		public HADLieuViewModel() : base("HAD")
		{
			try
			{
				service = new HADService();
				InitializeRegion();
				InitializeStatutJuridique();
				InitializeModeEntree();
				InitializeModeSortie();
			}
			catch (Exception e)
			{
				ErrorLogger.ErrorLogg(e);
			}
		}

		/// <summary>
		/// Exit modes use the same pie layout as entry modes, but the data comes from GetModeSortie
		/// and the subtitle counts finished stays.
		/// </summary>
		private void InitializeModeSortie()
		{
			ModeSortieVM = new AccordionViewModel(this, "HAD");
			ModeSortieVM.HeaderTitle = "Mode de sortie";
			ModeSortieVM.UniteCompte = UniteCompteEnum.Patient;
			ModeSortieVM.Subtitle = "Répartition du nombre de séjours terminés (en %)";
			ModeSortieVM.UCIcon = StaticStyle.SejourButton.ImageOn;
			ModeSortieVM.HasInformation = true;
			// The alert text comes from the INFO_MODE_SORTIE constant, which is read each time the
			// command runs.
			ModeSortieVM.InformationCommand = new RelayCommand(() =>
			{
				string message = INFO_MODE_SORTIE;
				Application.Current.MainPage.DisplayAlert("Information", message, "OK");
			});
			ListAccordion.Add(ModeSortieVM);
			// The chart is created after the accordion is added, with the accordion as its owner,
			// and then gets its series and the default palette.
			ModeSortieChartVM = new PieChartViewModel(ModeSortieVM);
			ModeSortieChartVM.PieSeriesData = new ObservableCollection<PieChartElement>(ConvertModeToPieElement(service.GetModeSortie()));
			ModeSortieChartVM.ColorModel = ColorsUtilities.GetDefaultListColor();
		}

		/// <summary>
		/// Entry modes follow the same steps as InitializeModeSortie: configure the accordion, add
		/// it, then attach a pie chart fed by GetModeEntree.
		/// </summary>
		private void InitializeModeEntree()
		{
			ModeEntreeVM = new AccordionViewModel(this, "HAD");
			ModeEntreeVM.HeaderTitle = "Mode d'entrée";
			ModeEntreeVM.UniteCompte = UniteCompteEnum.Patient;
			ModeEntreeVM.Subtitle = "Répartition du nombre de séjours (en %)";
			ModeEntreeVM.UCIcon = StaticStyle.SejourButton.ImageOn;
			ModeEntreeVM.HasInformation = true;
			ModeEntreeVM.InformationCommand = new RelayCommand(() =>
			{
				string message = INFO_MODE_ENTREE;
				Application.Current.MainPage.DisplayAlert("Information", message, "OK");
			});
			ListAccordion.Add(ModeEntreeVM);
			ModeEntreeChartVM = new PieChartViewModel(ModeEntreeVM);
			ModeEntreeChartVM.PieSeriesData = new ObservableCollection<PieChartElement>(ConvertModeToPieElement(service.GetModeEntree()));
			ModeEntreeChartVM.ColorModel = ColorsUtilities.GetDefaultListColor();
		}

		/// <summary>
		/// Turns service mode rows into pie slices. A row is dropped only when both its current and
		/// its previous share round to zero or less. For example, Courant 0.0004 becomes 0.04 %,
		/// which rounds to 0.0 at one decimal, so the row is skipped if Prec also rounds to 0.
		/// </summary>
		private List<PieChartElement> ConvertModeToPieElement(List<OUMode> list)
		{
			List<PieChartElement> listElement = new List<PieChartElement>();
			foreach (OUMode mode in list)
			{
				// The shares are fractions, so multiplying by 100 and rounding to one decimal
				// tests them as displayed percentages.
				if (Math.Round(mode.PartSejours.Courant * 100, 1) <= 0 && Math.Round(mode.PartSejours.Prec * 100, 1) <= 0)
				{
					continue;
				}
				else
				{
					// Only the current share becomes the slice value. A row kept because of a
					// nonzero previous share can therefore add a zero-valued slice.
					listElement.Add(new PieChartElement()
					{
						Libelle = mode.Mode,
						Value = mode.PartSejours.Courant
					});
				}
			}
			return listElement;
		}

		/// <summary>
		/// The legal status section has no information button. It is a list whose figure can be
		/// switched between establishments, patients and days through a three-state toggle owned by
		/// the accordion.
		/// </summary>
		private void InitializeStatutJuridique()
		{
			StatutJuridiqueVM = new AccordionViewModel(this, "HAD");
			StatutJuridiqueVM.HeaderTitle = "Statut juridique";

			StatutJuridiqueVM.UniteCompte = UniteCompteEnum.Etablissement;

			StatutJuridiqueToggle = new ThreeStateButtonElement(StatutJuridiqueVM);
			StatutJuridiqueToggle.Image1 = StaticStyle.EtablissementButton;
			StatutJuridiqueToggle.Image2 = StaticStyle.PatientButton;
			StatutJuridiqueToggle.Image3 = StaticStyle.JourneeButton;

			StatutJuridiqueToggle.LabelImage1 = "Nombre d'établissements";
			StatutJuridiqueToggle.LabelImage2 = "Nombre de patients (en milliers)";
			StatutJuridiqueToggle.LabelImage3 = "Nombre de journées (en millions)";

			// Starts on the first state, which matches the establishment count and the
			// Etablissement counting unit set above.
			StatutJuridiqueToggle.Status = SwitchImageStatus.Image1;

			StatutJuridiqueListVM = new CustomListViewModel(StatutJuridiqueVM);

			// The service data and the factor 1000 are both passed to the list conversion, and the
			// accordion is added only after the list is filled.
			StatutJuridiqueListVM.ConvertFromStatutJuridique(service.GetStatutJuridique(),1000);
			ListAccordion.Add(StatutJuridiqueVM);
		}


		/// <summary>
		/// The region section uses the HADLieuxRegion counting unit and shows a map whose items
		/// come from the regional recourse rates.
		/// </summary>
		private void InitializeRegion()
		{
			RegionVM = new AccordionViewModel(this, "HAD")
			{
				HeaderTitle = "Région du patient",
				UCIcon = StaticStyle.SejourButton.ImageOn,
				Subtitle = "Taux de recours par région - nombre de journées pour 1 000 habitants",
				SubtitleIsVisible = true,
				UniteCompte = UniteCompteEnum.HADLieuxRegion,
				HasInformation = true,
				InformationCommand = new RelayCommand(() =>
				{
					// Fills the {0} placeholder of INFO_TAUX_RECOURS with "de journées", so the
					// shared text refers to days.
					string message = String.Format(INFO_TAUX_RECOURS, "de journées");
					Application.Current.MainPage.DisplayAlert("Information", message, "OK");
				})
			};
			ListAccordion.Add(RegionVM);
			RegionMapVM = new MapViewModel(RegionVM);
			// The service's region rows are converted into map data by RegionUtilities before they
			// are bound as the item source.
			RegionMapVM.ItemSource = RegionUtilities.ConvertOURegionRegionData(service.GetRegion());
		}
	}
}
