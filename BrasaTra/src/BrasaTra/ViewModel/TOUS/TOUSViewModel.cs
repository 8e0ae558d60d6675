/*
 * Assembles the all-fields activity page from the place and patient view models held by the app
 * locator. It sets the page title, writes the headline figures into both panels and then opens the
 * Patients page, logging any exception instead of letting it escape.
 */
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ViewModel.Base;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.TOUS
{
    public class TOUSViewModel : ActivitePageViewModel
    {
        #region ViewModel
        public TOUSPatientViewModel PatientVM
        {
            get
            {
                return _patientVM;
            }
            set
            {
                _patientVM = value;
                OnPropertyChanged("PatientVM");
            }
        }
        TOUSPatientViewModel _patientVM;

        public TOUSLieuViewModel LieuVM
        {
            get
            {
                return _lieuVM;
            }
            set
            {
                _lieuVM = value;
                OnPropertyChanged("LieuVM");
            }
        }
        TOUSLieuViewModel _lieuVM;
        #endregion ViewModel
        public TOUSViewModel()
        {
            try
            {
                // Both child view models must be assigned before their ChapoVM is written below,
                // or those writes hit null.
                LieuVM = App.Locator.TOUSLieu;
                PatientVM = App.Locator.TOUSPatient;

                TitrePage = "Tous champs - " + "Année 2018";

                // Keys are counting units and values are display text, not numbers; adding the
                // same key twice would make Add throw.
                Dictionary<UniteCompteEnum, string> chapo = new Dictionary<UniteCompteEnum, string>();
                chapo.Add(UniteCompteEnum.Patient, "12,8 millions");
                chapo.Add(UniteCompteEnum.TOUSLieuxRegion, "191");
                LieuVM.ChapoVM.ChapoValue = chapo;
                // Both panels are given the same dictionary instance.
                PatientVM.ChapoVM.ChapoValue = chapo;

                // Runs last, after both panels have their headline figures.
                GoToPage("Patients");
            }
            catch (Exception e)
            {
                // A failure here leaves the page partly built, with no exception reaching the
                // caller.
                ErrorLogger.ErrorLogg(e);
            }

        }
    }
}
