/*
 * Sets up the psychiatry patient tab on top of PatientViewModel. It loads age classes from
 * PSYService and turns them into pie-chart elements through the inherited converter. It then sets
 * the chapo unit to Patient and configures the inherited toggle's labels, parent accordion and
 * second image. Any exception is logged through ErrorLogger and swallowed, so construction still
 * completes with whatever was set before the failure.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.Service;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using BrasaTra.ViewModel.MCO;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.ViewModel.PSY
{
    public class PSYPatientViewModel : PatientViewModel
    {
        PSYService service;
        public PSYPatientViewModel() : base("PSY")
        {
            try
            {
                service = new PSYService();
                List<QUIClasseAge> listClasseAge = service.GetClasseAge();
                ConvertQUIClasseAgePieChartElement(listClasseAge);
                ChapoVM.UniteCompte = UniteCompteEnum.Patient;
                ToggleButton.LabelOn = "Répartition du nombre de patients en hospitalisation à temps complet (en %)";
                ToggleButton.Parent = AccordionVM;
                ToggleButton.Image2 = StaticStyle.JourneeButton;
                ToggleButton.LabelOff = "Répartition du nombre de journées en hospitalisation à temps complet (en %)";
            }
            catch (Exception e)
            {
                ErrorLogger.ErrorLogg(e);
            }

        }
    }
}
