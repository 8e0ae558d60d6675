/*
 * Builds the patient panel of the all-fields activity: it fetches age classes, turns them into pie
 * chart elements, then sets the subtitle, icon and counting unit.
 */
using BrasaTra.Service;
using BrasaTra.ViewModel.Base;
using System;
using BrasaTra.Helper;
using BrasaTra.ViewModel.Composant;
using BrasaTra.BusinessEntity.Utilities;

namespace BrasaTra.ViewModel.TOUS
{
    public class TOUSPatientViewModel : PatientViewModel
    {
        TOUSService Service;
        public TOUSPatientViewModel() 
            :base(ActiviteChampEnum.TOUS.ToString())
        {
            try
            {
                Service = new TOUSService();
                var classeAge = Service.GetClasseAge();
                ConvertQUIClasseAgePieChartElement(classeAge);
                AccordionVM.Subtitle = "Répartition du nombre de patients (en %)";
                AccordionVM.UCIcon = StaticStyle.PatientButton.ImageOn;
                ChapoVM.UniteCompte = UniteCompteEnum.Patient;

            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so a failure skips the remaining steps and
                // leaves the panel partly set up.
                ErrorLogger.ErrorLogg(e);
            }
        }
    }
}
