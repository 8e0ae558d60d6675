/*
 * Builds the MCO page and links its three tabs: places, patients and motifs. It takes each tab's
 * view model from App.Locator and gives all three the same headline figures for their chapo. It
 * then opens the Patients tab. An exception anywhere in the constructor is logged and swallowed,
 * so the steps after the failing one are skipped.
 */
using System.Collections.Generic;
using BrasaTra.Service.Concrete;
using BrasaTra.View.Pages;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;
using Xamarin.Forms;
using BrasaTra.BusinessEntity.BusinessObject;
using System.Collections.Concurrent;
using BrasaTra.Helper;
using BrasaTra.BusinessEntity.Utilities;

namespace BrasaTra.ViewModel.MCO
{
    public class MCOViewModel : ActivitePageViewModel
    {
        #region Properties

        /// <summary>
        /// Partie lieu
        /// </summary>
        private MCOLieuViewModel _mCOLieuVM;

        /// <summary>
        /// Notifying property for the places tab; the constructor sets it from App.Locator.
        /// </summary>
        public MCOLieuViewModel MCOLieuVM
        {
            get { return _mCOLieuVM; }
            set
            {
                _mCOLieuVM = value;
                OnPropertyChanged("MCOLieuVM");
            }
        }

        /// <summary>
        /// Partie patients
        /// </summary>
        private MCOPatientViewModel _mCOPatientVM;

        public MCOPatientViewModel MCOPatientVM
        {
            get { return _mCOPatientVM; }
            set
            {
                _mCOPatientVM = value;
                OnPropertyChanged("MCOPatientVM");
            }
        }

        /// <summary>
        /// Partie motifs
        /// </summary>
        private MCOMotifViewModel _mCOMotifVM;

        public MCOMotifViewModel MCOMotifVM
        {
            get { return _mCOMotifVM; }
            set
            {
                _mCOMotifVM = value;
                OnPropertyChanged("MCOMotifVM");
            }
        }

        #endregion Properties

        #region CTOR

        public MCOViewModel()
        {
            try
            {
                // The page title is a fixed string, not taken from the data.
                TitrePage = "MCO - Année 2018";

                //Nombres sur lesquels va s'afficher les toggle button
                Dictionary<UniteCompteEnum, string> numbers = new Dictionary<UniteCompteEnum, string>();
                // Keys are counting units and values are display strings that are already
                // formatted. Add throws on a duplicate key, which the catch below would log.
                numbers.Add(UniteCompteEnum.Etablissement, "1 922");
                numbers.Add(UniteCompteEnum.Patient, "12 millions");
                numbers.Add(UniteCompteEnum.Sejour, "18,5 millions");
                numbers.Add(UniteCompteEnum.Seances, "12,9 millions");
                numbers.Add(UniteCompteEnum.MCOLieuxRegion, "280");
                numbers.Add(UniteCompteEnum.MCOMotifsSeancesPatient, "597 000");


                // The three tabs come from App.Locator rather than being built here, so the same
                // instances may be shared with other users of the locator.
                MCOLieuVM = App.Locator.MCOLieu;
                MCOPatientVM = App.Locator.MCOPatient;
                MCOMotifVM = App.Locator.MCOMotif;

                // All three tabs receive the same figures, keyed by counting unit, so each chapo
                // can pick the entry for its own unit.
                MCOLieuVM.ChapoVM.ChapoValue = numbers;
                MCOPatientVM.ChapoVM.ChapoValue = numbers;
                MCOMotifVM.ChapoVM.ChapoValue = numbers;


                // Runs last, after the tab view models and their figures are in place.
                GoToPage("Patients");
            }
            catch (System.Exception e)
            {
                // The error is logged and the constructor ends normally, leaving any property not
                // yet assigned at its default.
                ErrorLogger.ErrorLogg(e);
            }
        }

        #endregion CTOR
    }
}
