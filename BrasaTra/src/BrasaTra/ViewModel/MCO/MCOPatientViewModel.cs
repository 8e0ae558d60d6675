/*
 * Patient tab for MCO: the constructor fetches age-class data from its own MCOService. It passes
 * that data to the inherited pie-chart conversion, then sets the chapo's counting unit to Patient.
 */
using System.Collections.Generic;
using BrasaTra.Service.Concrete;
using BrasaTra.View.Pages.MCO;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using Xamarin.Forms;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using GalaSoft.MvvmLight.Command;

namespace BrasaTra.ViewModel.MCO
{
    public class MCOPatientViewModel : PatientViewModel
    {
        private MCOService Service;

        public MCOPatientViewModel()
            : base("MCO")
        {
            this.Service = new MCOService();

            // Getting the list of QUIClasseAge objects to convert into pie chart elements
            List<QUIClasseAge> listClasseAge = Service.GetClasseAge();

            ConvertQUIClasseAgePieChartElement(listClasseAge);

            // The counting unit is set after the chart is built, and it selects which value the
            // chapo shows.
            ChapoVM.UniteCompte = UniteCompteEnum.Patient;
        }
    }
}
