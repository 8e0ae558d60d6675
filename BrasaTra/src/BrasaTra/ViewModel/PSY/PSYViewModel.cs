/*
 * Assembles the psychiatry page. It takes the patient, reason and location view models from
 * App.Locator, gives all three the same dictionary of headline figures keyed by count unit, and
 * sets the reason tab's chapo to Journee. It then opens the Patients tab. The sub view models are
 * assigned before their ChapoVM is touched, and navigation happens only after all of them are
 * configured.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.View.Pages;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.PSY
{
    public class PSYViewModel : ActivitePageViewModel
    {
        private PSYService service;
        private PSYPatientViewModel _PSYPatientVM;
        private PSYLieuViewModel _PSYLieuVM;
        private PSYMotifViewModel _PSYMotifVM;

        public PSYPatientViewModel PSYPatientVM { get { return _PSYPatientVM; } set { _PSYPatientVM = value; OnPropertyChanged("PSYPatientVM"); } }
        public PSYLieuViewModel PSYLieuVM { get => _PSYLieuVM; set { _PSYLieuVM = value; OnPropertyChanged("PSYLieuVM"); } }
        public PSYMotifViewModel PSYMotifVM { get => _PSYMotifVM; set { _PSYMotifVM = value; OnPropertyChanged("PSYMotifVM"); } }
        public PSYViewModel()
        {
            TitrePage = $"Psychiatrie - Année 2018";
            service = new PSYService();
            PSYPatientVM = App.Locator.PSYPatient;
            PSYMotifVM = App.Locator.PSYMotif;
            PSYLieuVM = App.Locator.PSYLieu;


            // These headline figures are fixed display strings keyed by count unit. Dictionary.Add
            // throws on a repeated key, so each unit may appear only once.
            Dictionary<UniteCompteEnum, string> list = new Dictionary<UniteCompteEnum, string>();
            list.Add(UniteCompteEnum.Etablissement, "552");
            list.Add(UniteCompteEnum.Patient, "424 000");
            list.Add(UniteCompteEnum.Journee, "24,3 millions");
            list.Add(UniteCompteEnum.Acte, "21,1 millions");
            list.Add(UniteCompteEnum.Patient_PSYMotifAmbu, "2,1 millions");
            list.Add(UniteCompteEnum.PSYLieuxRegionAmbu, "266");
            list.Add(UniteCompteEnum.PSYLieuxRegionTPartiel, "74");
            list.Add(UniteCompteEnum.PSYLieuxRegionTPlein, "331");
            PSYLieuVM.ChapoVM.ChapoValue = list;
            PSYPatientVM.ChapoVM.ChapoValue = list;
            PSYMotifVM.ChapoVM.ChapoValue = list;
            // Only the reason tab gets an explicit starting unit here; the patient tab sets its
            // own unit to Patient in its constructor.
            PSYMotifVM.ChapoVM.UniteCompte = UniteCompteEnum.Journee;
            // This runs last, so the Patients tab opens with its headline figures already set.
            GoToPage("Patients");
        }



    }
}
