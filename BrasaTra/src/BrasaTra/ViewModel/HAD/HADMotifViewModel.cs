/*
 * Builds the HAD reasons tab from a HADService: a share list by Karnofsky index (IK), a list of
 * the most frequent main care modes (MPP), and a stacked bar chart of IK by age class. The
 * constructor runs the three initializers and then adds their accordions in the order IK, MPP, IK
 * by age, which sets the display order whatever the initialization order. Two information commands
 * push a page of fixed code and description pairs, while the IK accordion shows a plain alert.
 * Both list conversions scale bar widths against the largest share in their list.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.Service.Concrete;
using BrasaTra.View.Pages;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using BrasaTra.Utilities;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using Syncfusion.SfChart.XForms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.HAD
{
  public class HADMotifViewModel: TabPageViewModel
  {
		#region Champs
		private AccordionViewModel _MPPVM;

		public AccordionViewModel MPPVM
		{
			get { return _MPPVM; }
			set { _MPPVM = value; OnPropertyChanged("MPPVM"); }
		}
		private AccordionViewModel _IKVM;

		public AccordionViewModel IKVM
		{
			get { return _IKVM; }
			set { _IKVM = value; OnPropertyChanged("IKVM"); }
		}
		private CustomListViewModel _MPPListVM;

		public CustomListViewModel MPPListVM
		{
			get { return _MPPListVM; }
			set { _MPPListVM = value; OnPropertyChanged("MPPListVM"); }
		}
		private CustomListViewModel _IKListVM;

		public CustomListViewModel IKListVM
		{
			get { return _IKListVM; }
			set { _IKListVM = value; OnPropertyChanged("IKListVM"); }
		}
		private bool _isPatient;

		public bool IsPatient
		{
			get { return _isPatient; }
			set { _isPatient = value; OnPropertyChanged("IsPatient"); }
		}


		private ObservableCollection<StackBar> _IKClasseAgeList;

		public ObservableCollection<StackBar> IKClasseAgeList
		{
			get { return _IKClasseAgeList; }
			set { _IKClasseAgeList = value; OnPropertyChanged("IKClasseAgeList"); }
		}
		private AccordionViewModel _iKByAVM;

		public AccordionViewModel IKByAVM
		{
			get { return _iKByAVM; }
			set { _iKByAVM = value; OnPropertyChanged("IKByAVM"); }
		}

		/// <summary>
		/// Assigned at the start of the constructor because every Init method reads it to fetch its
		/// data.
		/// </summary>
		public HADService Service { get; set; }
		#endregion Champs
		/// <summary>
		/// There is no try/catch here, so an exception from the service or from a conversion
		/// propagates to whoever creates this view model.
		/// </summary>
		public HADMotifViewModel() : base("HAD")
    {
			Service = new HADService();
			InitMPPVM();
			InitIKVM();
			InitIKByA();
			// The accordions are added only after all three are built, in this order, so IK comes
			// first on screen even though MPP is initialized first.
			ListAccordion.Add(IKVM);
			ListAccordion.Add(MPPVM);
			ListAccordion.Add(IKByAVM);
		}

		private void InitIKVM()
		{
			// The IK accordion shows its explanation as a simple alert. The IK-by-age accordion
			// instead pushes the detailed scale page.
			IKVM = new AccordionViewModel(this, "HAD")
			{
				HeaderTitle = "Indice de Karnofsky (IK)",
				UniteCompte = UniteCompteEnum.Journee,
				Subtitle = "Répartition du nombre de journées (en %)",
				HasInformation = true,
				UCIcon = StaticStyle.JourneeButton.ImageOn,
				InformationCommand = new RelayCommand(() =>
				{
					string message = "L’indice de Karnofsky (IK) décrit, sur une échelle synthétique de 0 % (décès) à 100 % (aucun signe ou symptôme de maladie), l’état de santé global du patient, l’aide dont il a besoin pour les gestes de la vie courante (besoins personnels, habillage, etc.) et les soins médicaux qu’il requiert.";
					Application.Current.MainPage.DisplayAlert("Information", message, "OK");
				})
			};

			IKListVM = new CustomListViewModel(IKVM);
			// Each IK row becomes a list element whose bar length is relative to the largest IK
			// share.
			IKListVM.ListSource = new ObservableCollection<CustomListViewElement>(ConvertIKToCustomElement(Service.GetIK()));
		}
		/// <summary>
		/// Each age class returned by the service becomes one stacked bar, and each IK range inside
		/// it becomes one segment.
		/// </summary>
		private void InitIKByA()
		{
			IKByAVM = new AccordionViewModel(this, "HAD")
			{
				HeaderTitle = "Indice de Karnofsky (IK) par classes d'âge",
				Subtitle = "Répartition du nombre de journées (en %)",
				HasInformation = true,
				UniteCompte = UniteCompteEnum.Journee,
				UCIcon = StaticStyle.JourneeButton.ImageOn,
				InformationCommand = new RelayCommand(() =>
				{
					GoToInformationIK();
				})
			};
			IKClasseAgeList = new ObservableCollection<StackBar>();
			// Bars keep the order the service returns. Each is labelled by mapping its age class
			// code through ClasseAgeUtilities.
			foreach (QUOIIKClasseAge classeAge in Service.GetHADIKbyClasseDAge())
			{
				List<StackChartElement> elements = new List<StackChartElement>();
				foreach (IKClasseAgeStruct s in classeAge.ListValue)
				{
					// Segment colour is chosen from the range text, so the same IK range gets the
					// same colour in every age bar. Only the current value is charted.
					elements.Add(new StackChartElement()
					{
						Libelle = s.fourchette,
						Color = ColorsUtilities.GetColorforIK(s.fourchette),
						Value = s.value.Courant
					});
				}
				IKClasseAgeList.Add(new StackBar()
				{
					Label = ClasseAgeUtilities.GetLibelleforClasseAge(classeAge.ClasseDAge),
					ValuesBar = new ObservableCollection<StackChartElement>(elements)
				});
			}
		}

		/// <summary>
		/// Builds the ten IK levels from 10 % to 100 % as fixed code and description pairs and
		/// pushes them on an information page. PushAsync is not awaited, so the method returns
		/// before navigation completes.
		/// </summary>
		public void GoToInformationIK()
		{
			List<ElementList> ikList = new List<ElementList>();
			ikList.Add(new ElementList()
			{
				Code = "10 %",
				Description = "Le patient est moribond, le processus fatal progressant rapidement"
			});
			ikList.Add(new ElementList()
			{
				Code = "20 %",
				Description = "Le patient, très malade, nécessite un traitement de soutien actif"
			});
			ikList.Add(new ElementList()
			{
				Code = "30 %",
				Description = "Le patient est sévèrement handicapé"
			});
			ikList.Add(new ElementList()
			{
				Code = "40 %",
				Description = "Le patient est handicapé et nécessite une aide et des soins particuliers"
			});
			ikList.Add(new ElementList()
			{
				Code = "50 %",
				Description = "Le patient nécessite une aide suivie et des soins médicaux fréquents"
			});
			ikList.Add(new ElementList()
			{
				Code = "60 %",
				Description = "Le patient nécessite une aide occasionnelle, mais peut prendre en charge la plupart des soins personnels"
			});
			ikList.Add(new ElementList()
			{
				Code = "70 %",
				Description = "Le patient est capable de se prendre en charge, mais est incapable de mener une vie normale ou de travailler"
			});
			ikList.Add(new ElementList()
			{
				Code = "80 %",
				Description = "Le patient est capable de réaliser les activités normales de la vie quotidienne avec effort, quelques symptômes ou signes mineurs"
			});
			ikList.Add(new ElementList()
			{
				Code = "90 %",
				Description = "Le patient est capable de réaliser les activités normales de la vie quotidienne, symptômes ou signes mineurs de la maladie"
			});
			ikList.Add(new ElementList()
			{
				Code = "100 %",
				Description = "Le patient ne présente aucun signe ou symptôme de maladie"
			});
			// The header repeats the IK definition shown in the IK accordion alert, so the two
			// texts must be updated together.
			InformationTypeListViewModel viewModel = new InformationTypeListViewModel()
			{
				Activities = new ObservableCollection<ElementList>(ikList),
				Header = "L’indice de Karnofsky (IK) décrit, sur une échelle synthétique de 0% (décès) à 100 % (aucun signe ou symptôme de maladie), l’état de santé global du patient, l’aide dont il a besoin pour les gestes de la vie courante (besoins personnels, habillage, etc.) et les soins médicaux qu’il requiert. "
			};

			(Application.Current.MainPage).Navigation.PushAsync(new InformationPageTypeList(viewModel));
		}

		/// <summary>
		/// Max throws InvalidOperationException on an empty list, so the service must return at
		/// least one IK row. Bar width is the share relative to the largest share, times 75 % of
		/// the screen width. For example, with shares 0.2 and 0.4 and a 400-unit screen, widths are
		/// 0.2/0.4*300 = 150 and 300.
		/// </summary>
		private List<CustomListViewElement> ConvertIKToCustomElement(List<QUOIIK> list)
		{
			List<CustomListViewElement> listElement = new List<CustomListViewElement>();
			double maxValue = list.Select(e => e.PartJournees.Courant).Max();
			foreach (QUOIIK ik in list)
			{
				// The code reads "IK " followed by whatever KarnofskyUtilities returns for the
				// index. The "{0:P1}" format shows the fraction as a percentage with one decimal,
				// so 0.123 is shown as about 12.3 %.
				listElement.Add(new CustomListViewElement()
				{
					Code = string.Format("IK {0}", KarnofskyUtilities.GetCodeForIK(ik.IndiceIK)),
					Libelle = ik.LibelleIK,
					Value = ik.PartJournees.Courant,
					Format = "{0:P1}",
					BarWidth = ik.PartJournees.Courant / maxValue * (App.ScreenWidth * 0.75)
				});
			}
			return listElement;
		}

		/// <summary>
		/// The MPP list is fetched first because its length goes into the subtitle. Ten returned
		/// rows give "Les 10 modes de prise en charge principaux…".
		/// </summary>
		private void InitMPPVM()
		{
			List<QUOIMPP> QuoiMpp = Service.GetListMPP();

			MPPVM = new AccordionViewModel(this, "HAD");
			MPPVM.UCIcon = StaticStyle.SejourButton.ImageOn;
			MPPVM.HeaderTitle = "Mode de prise en charge principal (MPP)";
			MPPVM.Subtitle = "Les " + QuoiMpp.Count + " modes de prise en charge principaux les plus fréquents en nombre de journées";
			MPPVM.UniteCompte = UniteCompteEnum.Journee;
			MPPVM.HasInformation = true;
			// The information button pushes the full MPP code list instead of showing an alert.
			MPPVM.InformationCommand = new RelayCommand(() => GoMPPDetail());


			MPPListVM = new CustomListViewModel(MPPVM);
			MPPListVM.ListSource = new ObservableCollection<CustomListViewElement>(ConvertQUOIMPPToListElement(QuoiMpp));
		}
		/// <summary>
		/// Builds the fixed list of MPP codes and labels, in the order written, and pushes it as an
		/// information page. Navigation is not awaited.
		/// </summary>
		private void GoMPPDetail()
		{
			List<ElementList> ListElement = new List<ElementList>();
			ListElement.Add(new ElementList()
			{
				Code = "01",
				Description = "Assistance respiratoire"
			});
			ListElement.Add(new ElementList()
			{
				Code = "02",
				Description = "Nutrition parentérale"
			});
			ListElement.Add(new ElementList()
			{
				Code = "03",
				Description = "Traitement par voie veineuse : anti-infectieux ou autre"
			});
			ListElement.Add(new ElementList()
			{
				Code = "04",
				Description = "Soins palliatifs"
			});
			ListElement.Add(new ElementList()
			{
				Code = "05",
				Description = "Chimiothérapie anticancéreuse"
			});
			ListElement.Add(new ElementList()
			{
				Code = "06",
				Description = "Nutrition entérale"
			});
			ListElement.Add(new ElementList()
			{
				Code = "07",
				Description = "Prise en charge de la douleur"
			});
			ListElement.Add(new ElementList()
			{
				Code = "08",
				Description = "Autres traitements"
			});
			ListElement.Add(new ElementList()
			{
				Code = "09",
				Description = "Pansements complexes et soins spécifiques (stomies compliq"
			});
			ListElement.Add(new ElementList()
			{
				Code = "10",
				Description = "Post traitement chirurgical"
			});
			ListElement.Add(new ElementList()
			{
				Code = "11",
				Description = "Rééducation orthopédique"
			});
			ListElement.Add(new ElementList()
			{
				Code = "12",
				Description = "Rééducation neurologique"
			});
			ListElement.Add(new ElementList()
			{
				Code = "13",
				Description = "Surveillance post chimiothérapie anticancéreuse"
			});
			ListElement.Add(new ElementList()
			{
				Code = "14",
				Description = "Soins de nursing lourds"
			});
			ListElement.Add(new ElementList()
			{
				Code = "15",
				Description = "Education du patient et de son entourage"
			});
			ListElement.Add(new ElementList()
			{
				Code = "17",
				Description = "Surveillance de radiothérapie"
			});
			ListElement.Add(new ElementList()
			{
				Code = "18",
				Description = "Transfusion sanguine"
			});
			ListElement.Add(new ElementList()
			{
				Code = "19",
				Description = "Surveillance de grossesse à risque"
			});
			ListElement.Add(new ElementList()
			{
				Code = "20",
				Description = "Retour précoce à domicile après accouchement"
			});
			ListElement.Add(new ElementList()
			{
				Code = "21",
				Description = "Post-partum pathologique"
			});
			ListElement.Add(new ElementList()
			{
				Code = "22",
				Description = "Prise en charge du nouveau-né à risque"
			});
			ListElement.Add(new ElementList()
			{
				Code = "24",
				Description = "Surveillance d'aplasie"
			});
			ListElement.Add(new ElementList()
			{
				Code = "29",
				Description = "Sortie précoce de chirurgie"
			});
			InformationTypeListViewModel viewModel = new InformationTypeListViewModel
			{
				Activities = new ObservableCollection<ElementList>(ListElement),
				Header = "Liste des modes de prises en charge principaux :"
			};

			(Application.Current.MainPage).Navigation.PushAsync(new InformationPageTypeList(viewModel));
		}

		/// <summary>
		/// Same scaling as the IK conversion but based on PartActivites. An empty list makes Max
		/// throw, and the largest share always gets the full 75 % of the screen width.
		/// </summary>
		private List<CustomListViewElement> ConvertQUOIMPPToListElement(List<QUOIMPP> list)
		{
			List<CustomListViewElement> listElement = new List<CustomListViewElement>();
			double maxValue = list.Select(s => s.PartActivites.Courant).Max();
			foreach (QUOIMPP mpp in list)
			{
				listElement.Add(new CustomListViewElement
				{
					Libelle = mpp.Mode,
					Value = mpp.PartActivites.Courant,
					BarWidth = mpp.PartActivites.Courant / maxValue * (App.ScreenWidth * 0.75),
					Format = "{0:P1}"
				});
			}
			return listElement;
		}
	}
}
