/*
 * Builds the HAD activity page. It takes the patient, location and reason tab view models from
 * App.Locator, gives all three the same headline figures keyed by counting unit, and then opens
 * the patients tab. Any exception during setup is logged and swallowed, so the page still exists
 * with whatever was assigned before the failure.
 */
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.Service;
using BrasaTra.View.Pages;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.HAD
{
	public class HADViewModel : ActivitePageViewModel
	{
		#region Champs
		private HADLieuViewModel _hADLieuVM;

		public HADLieuViewModel HADLieuVM
		{
			get { return _hADLieuVM; }
			set
			{
				_hADLieuVM = value;
				OnPropertyChanged("HADLieuVM");
			}
		}
		private HADPatientViewModel _hADPatientVM;

		public HADPatientViewModel HADPatientVM
		{
			get { return _hADPatientVM; }
			set
			{
				_hADPatientVM = value;
				OnPropertyChanged("HADPatientVM");
			}
		}
		private HADMotifViewModel _hADMotifVM;

		public HADMotifViewModel HADMotifVM
		{
			get { return _hADMotifVM; }
			set
			{
				_hADMotifVM = value;
				OnPropertyChanged("HADMotifVM");
			}
		}


		#endregion Champs
		public HADViewModel() : base()
		{
			try
			{
				TitrePage = "HAD - Année 2018";

				// The child view models come from the locator rather than being created here. They
				// must be set before their ChapoVM values are assigned below.
				HADPatientVM = App.Locator.HADPatient;
				HADLieuVM = App.Locator.HADLieu;
				HADMotifVM = App.Locator.HADMotif;

				#region ChapoData
				// A single dictionary instance is shared by all three tabs, so a change to it
				// through one tab's ChapoVM is seen by the others.
				var dataset = new Dictionary<UniteCompteEnum, string>()
				{
					{UniteCompteEnum.Etablissement, "288"},
					{UniteCompteEnum.Patient, "122 000"},
					{UniteCompteEnum.Journee, "5,6 millions" },
					{UniteCompteEnum.HADLieuxRegion, "84"}
				};
				HADLieuVM.ChapoVM.ChapoValue = dataset;
				HADPatientVM.ChapoVM.ChapoValue = dataset;
				HADMotifVM.ChapoVM.ChapoValue = dataset;
				#endregion ChapoData

				// Called last, after all three tabs are wired, so the page first shows the
				// patients tab.
				GoToPage("Patients");

			}
			catch (Exception er)
			{
				ErrorLogger.ErrorLogg(er);
			}
		}

	}
}
