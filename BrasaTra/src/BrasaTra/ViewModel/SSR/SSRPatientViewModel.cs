/*
 * Patient tab of the SSR screen. On construction it loads age-class rows from a new SSRService,
 * converts them into pie chart elements through the inherited converter, and then sets the
 * header's count unit to patients.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Service;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using System.Collections.Generic;

namespace BrasaTra.ViewModel.SSR
{
    public class SSRPatientViewModel : PatientViewModel
    {
        private SSRService Service;

        public SSRPatientViewModel() : base("SSR")
        {
            this.Service = new SSRService();

            List<QUIClasseAge> list = Service.GetClasseAge();
            ConvertQUIClasseAgePieChartElement(list);
            this.ChapoVM.UniteCompte = UniteCompteEnum.Patient;
        }
    }
}
